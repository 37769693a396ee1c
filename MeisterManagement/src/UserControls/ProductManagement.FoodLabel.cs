/*
 * The partial ProductManagement control resets its product editor and turns the product's
 * ingredient rows into food label text. ClearProduct returns the form controls, image slots,
 * company fields, ingredient accumulators and grids to their defaults. It then calls SetWeight,
 * SetCompoundingRate and NoticeFoodListChanged so dependent displays recompute from the empty
 * state. GetFoodLabel reads ProductDataTable twice: first to sum weights per ingredient, additive
 * and origin name, then to collect allergy display names. It then walks FoodLabelItemList and
 * emits label lines from those sums and the current form values. Two factory methods build the
 * in-grid weight and usage editors, and two accessors expose the aggregated additive and allergy
 * lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.Win.Editors;
using C1.Win.C1FlexGrid;
using AltaLor;
using AltaLor.Enums;
using MeisterControls.UserControls;

namespace MeisterManagement.UserControls
{
    public partial class ProductManagement : UserControl
    {
        /// <summary>
        /// Puts the editor into a blank new-product state. The data table and food list grid are
        /// emptied before IsNew, IsUsed and IsModified are set and before the weight,
        /// compounding-rate and list-change helpers run, so those helpers see an empty product.
        /// </summary>
        public void ClearProduct()
        {
            radAssortment.Checked = true;

            ActiveProductId = 0;

            // The creation date defaults to today, with the time part cut off by Date.
            txtCreationDate.Value = DateTime.Now.Date;

            // The four image slots are indexed 0 to 3, and each slot's path and extension are
            // cleared together with the matching ProductImage1 to ProductImage4 value below.
            ProductImagePath[0] = "";
            ProductImagePath[1] = "";
            ProductImagePath[2] = "";
            ProductImagePath[3] = "";
            ProductImageExt[0] = "";
            ProductImageExt[1] = "";
            ProductImageExt[2] = "";
            ProductImageExt[3] = "";

            // Checking radioImage2 first means radioImage1 goes through a real
            // unchecked-to-checked change on the next line, even when it was already selected,
            // provided both buttons share a group; radioImage1 is left as the selected slot.
            radioImage2.Checked = true;
            radioImage1.Checked = true;

            ProductImage1 = null;
            ProductImage2 = null;
            ProductImage3 = null;
            ProductImage4 = null;

            // The online picture box shows the Noimage resource instead of being left empty.
            picImageOnline.Image = Properties.Resources.Noimage;

            // Both combo boxes are set to the value 0 rather than to a null selection.
            cmbProductGroup.SelectedValue = 0;
            cmbDspStandard.SelectedValue = 0;

            txtProductCode.Text = "";
            txtProductName.Text = "";
            // Modified is reset after the text is cleared, so the emptied name does not count as a
            // user edit.
            txtProductName.Modified = false;

            txtProductDisp.Text = "";
            txtProductKana.Text = "";

            // The capacity defaults to 0; GetFoodLabel prints the capacity line only for values
            // above 0, so a cleared product shows no capacity.
            numCapacityValue.Value = 0;
            cmbCapacityUnit.SelectedValue = "";

            // The expiration mode defaults to btnExpirationSyohi, with the date checkbox off.
            // GetFoodLabel then uses the free text for the ExpirationDate item, and that text is
            // empty here.
            btnExpirationSyohi.Checked = true;
            chkExpirationDate.Checked = false;
            txtExpirationDate.Value = null;
            txtExpirationText.Text = "";
            txtStorageProcedure.Text = "";

            // Contamination text prints only when chkContaminationShow is checked, so unchecking
            // it hides the line even if text is entered later.
            chkContaminationShow.Checked = false;
            txtContaminationText.Text = "";

            txtLabelWeightText.Text = "";
            // A label weight of 0 suppresses the whole nutrition block in GetFoodLabel.
            numLabelWeightValue.Value = 0;

            // Each company block (seller, processor, importer, manufacturer) resets its id, name
            // and address and shows a gray caption in its text box. The stored name is empty, so
            // GetFoodLabel prints none of these companies after a clear.
            SellerId = 0;
            SellerName = "";
            SellerAddress = "";
            txtSeller.Text = "販売者";
            txtSeller.ForeColor = System.Drawing.Color.DarkGray;

            ProcessorId = 0;
            ProcessorName = "";
            ProcessorAddress = "";
            txtProcessor.Text = "加工者";
            txtProcessor.ForeColor = System.Drawing.Color.DarkGray;

            ImporterId = 0;
            ImporterName = "";
            ImporterAddress = "";
            txtImporter.Text = "輸入者";
            txtImporter.ForeColor = System.Drawing.Color.DarkGray;

            ManufacturerId = 0;
            ManufacturerName = "";
            ManufacturerAddress = "";
            txtManufacturer.Text = "製造者";
            txtManufacturer.ForeColor = System.Drawing.Color.DarkGray;

            txtRecipe.Text = "";
            txtRemarks.Text = "";

            // The food label edit text of the ingredient grids is cleared as well.
            ControlIngradientGrids.SetFoodLabelEdit("");

            // ProductDataTable is the only row source GetFoodLabel reads. With no rows, the label
            // has no ingredient, additive, allergy or origin lines.
            ProductDataTable.Rows.Clear();

            // The Cur accumulators hold the current food's values and the All accumulators hold
            // the product totals. All are replaced with new instances, so any reference taken
            // earlier through GetListAdditive or GetListAllergy keeps the old list.
            CurFoodName = "";
            CurFoodTomato = new FoodIngredientTomato();
            CurFoodAmino = new FoodIngredientAmino();
            CurFoodFatty = new FoodIngredientFatty();
            CurFoodCar = new FoodIngredientCar();

            AllFoodName = "";
            AllFoodTomato = new FoodIngredientTomato();
            AllFoodAmino = new FoodIngredientAmino();
            AllFoodFatty = new FoodIngredientFatty();
            AllFoodCar = new FoodIngredientCar();
            AllFoodAdditive = new List<InfoAdditive>();
            AllFoodAllergy = new List<InfoAllergy>();
            AllFoodOrigin = new List<InfoOrigin>();

            // Redraw is switched off while the grid is cut back to its fixed header rows and
            // AdjustFoodList runs. This avoids repainting after each change, and the flag is
            // restored once the cursor row is set.
            flexFoodList.Redraw = false;
            flexFoodList.Rows.Count = flexFoodList.Rows.Fixed;

            AdjustFoodList();

            // Rows.Fixed is the index of the first non-header row, so the cursor is placed just
            // below the headers.
            flexFoodList.Row = flexFoodList.Rows.Fixed;
            flexFoodList.Redraw = true;

            // Zeroes every named nutrition column in the first data row, starting after the fixed
            // columns; for example, with one fixed column the loop starts at column 1. Columns
            // with an empty name are left untouched.
            for (int c = flexNutrition.Cols.Fixed; c < flexNutrition.Cols.Count; c++)
            {
                if (flexNutrition.Cols[c].Name.Length > 0)
                {
                    flexNutrition.SetData(flexNutrition.Rows.Fixed, c, 0d);
                }
            }

            // These flags mark the editor as holding an unsaved, unused and unmodified new
            // product.
            IsNew = true;
            IsUsed = false;
            IsModified = false;

            SetWeight();
            SetCompoundingRate();

            NoticeFoodListChanged();

            // Compounding-rate mode is switched off, and the numAllWhite input and its label are
            // hidden and disabled.
            chkCompoundingRate.Checked = false;
            lblAllWhite.Visible = false;
            numAllWhite.Visible = false;
            numAllWhite.Enabled = false;

        }

        /// <summary>
        /// Builds the food label as lines joined with Environment.NewLine, and returns an empty
        /// string when no item produces output. When AssKbn is true, Hanseihin names and top-level
        /// Shikomihin names are listed before the raw ingredients; when false, those rows add
        /// nothing to the ingredient line.
        /// </summary>
        public string GetFoodLabel(bool AssKbn)
        {
            // Names of intermediate products are kept in first-seen row order without duplicates,
            // and they head the ingredient line.
            List<string> ResultLb = new List<string>();

            List<string> FoodIngredients = new List<string>();
            List<string> FoodAdditive = new List<string>();
            List<string> FoodOrigins = new List<string>();
            List<string> FoodAllergys = new List<string>();
            List<string> FoodAdditives = new List<string>();
            // These three maps sum row weights by display key. They are sorted by descending
            // weight later, so heavier entries print first.
            Dictionary<string, double> DictionaryIngredientTotalWeight = new Dictionary<string, double>();
            Dictionary<string, double> DictionaryAdditiveWeight = new Dictionary<string, double>();
            Dictionary<string, double> DictionaryOriginWeight = new Dictionary<string, double>();

            int intLevel = 0;
            int intPos = 0;

            // These are parallel lists, with the same index in name, origin and weight describing
            // one row. The TMaterial lists take rows with major classification 1 and the
            // TCompounding lists take class 2. A row without an origin is recorded with weight 0,
            // so only rows that have an origin can make a name the heaviest.
            List<string> TMaterialName = new List<string>();
            List<string> TMaterialOrigin = new List<string>();
            List<double> TMaterialWeight = new List<double>();

            List<string> TCompoundingName = new List<string>();
            List<string> TCompoundingOrigin = new List<string>();
            List<double> TCompoundingWeight = new List<double>();

            string TempOrigin = "";

            foreach (DataRow row in ProductDataTable.Rows)
            {
                // The row weight is read once and feeds every weight sum below.
                double dNum = Convert.ToDouble(row["Weight"]);
                int iMajor = 0;
                // If MajorClassificationId cannot be converted, the class falls back to 0, and the
                // row joins neither origin list.
                try
                {
                    iMajor = Convert.ToInt32(row["MajorClassificationId"]);
                }
                catch
                {
                    iMajor = 0;
                }

                // The display name FoodDisp is preferred, with FoodName as the fallback when it is
                // empty.
                string strName = "";

                //食品名称
                if (strName.Length == 0)
                {
                    strName = Convert.ToString(row["FoodDisp"]);
                }
                if (strName.Length == 0)
                {
                    strName = Convert.ToString(row["FoodName"]);
                }

                string strOrigin = "";
                // Class 1 rows go to the material lists and class 2 rows to the compounding lists;
                // any other class is used only for the ingredient and additive sums.
                if (iMajor == 1)
                {
                    TMaterialName.Add(strName);
                    strOrigin = Convert.ToString(row["Origin"]);
                    if (strOrigin.Length > 0)
                    {
                        TMaterialOrigin.Add(strOrigin);
                        TMaterialWeight.Add(dNum);
                    }
                    else
                    {
                        TMaterialOrigin.Add("");
                        TMaterialWeight.Add(0d);
                    }
                }
                else if (iMajor == 2)
                {
                    TCompoundingName.Add(strName);
                    strOrigin = Convert.ToString(row["Origin"]);
                    if (strOrigin.Length > 0)
                    {
                        TCompoundingOrigin.Add(strOrigin);
                        TCompoundingWeight.Add(dNum);
                    }
                    else
                    {
                        TCompoundingOrigin.Add("");
                        TCompoundingWeight.Add(0d);
                    }
                }

                // Origin weights are keyed as origin（name）. For example, two rows for food B with
                // origin A and weights 30 and 20 give the key A（B） a total of 50. A row missing
                // either the origin or the name is skipped.
                strOrigin = Convert.ToString(row["Origin"]);
                if (strOrigin.Length > 0 && strName.Length > 0)
                {
                    strOrigin = strOrigin + "（" + strName + "）";
                    if (DictionaryOriginWeight.ContainsKey(strOrigin))
                    {
                        DictionaryOriginWeight[strOrigin] = DictionaryOriginWeight[strOrigin] + dNum;
                    }
                    else
                    {
                        DictionaryOriginWeight.Add(strOrigin, dNum);
                    }
                }

                // The GMO suffix is added after the origin lists are filled, so origin grouping
                // uses the plain name. The ingredient keys include the suffix, so the same food
                // with different GMO status becomes separate ingredient entries.
                switch ((GmoTypes)row["Gmo"])
                {
                    case GmoTypes.Unselectable:
                        break;
                    case GmoTypes.NonGmo:
                        strName = strName + "（遺伝子組換えでない）";
                        break;
                    case GmoTypes.Gmo:
                        strName = strName + "（遺伝子組換え）";
                        break;
                    case GmoTypes.Hanbetsu:
                        strName = strName + "（遺伝子組換え不分別 ）";
                        break;

                }

                // The row's product type decides which list it feeds. Types other than the four
                // handled here add nothing beyond the origin data already recorded.
                switch ((int)row["ChildProductType"])
                {
                    // A Hanseihin name is added once to the head list, and only when AssKbn is
                    // true; its weight is not summed anywhere.
                    case ProductTypes.Hanseihin:
                        if (AssKbn == false) break;
                        intPos = 0;
                        intPos = ResultLb.IndexOf(strName);
                        if (intPos < 0)
                        {
                            ResultLb.Add(strName);
                        }
                        break;
                    // ProductLevel is read for every Shikomihin row. Only rows at level 0 or below
                    // are listed, and only when AssKbn is true, so nested prep items stay out of
                    // the head list.
                    case ProductTypes.Shikomihin:
                        intLevel = (int)row["ProductLevel"];
                        if (AssKbn == false || intLevel > 0) break;
                        intPos = 0;
                        intPos = ResultLb.IndexOf(strName);
                        if (intPos < 0)
                        {
                            ResultLb.Add(strName);
                        }
                        break;
                    // Raw ingredient weights are summed per name, including any GMO suffix. Rows
                    // whose name is empty are ignored.
                    case ProductTypes.Genzairyo://原材料
                        if (strName.Length > 0)
                        {
                            if (DictionaryIngredientTotalWeight.ContainsKey(strName))
                            {
                                DictionaryIngredientTotalWeight[strName] = DictionaryIngredientTotalWeight[strName] + dNum;
                            }
                            else
                            {
                                DictionaryIngredientTotalWeight.Add(strName, dNum);
                            }
                        }
                        break;
                    // The additive's usage name chooses its display form through
                    // DictionaryLabelUsage. Without a usage name the form stays Both, which keeps
                    // the name unchanged.
                    case ProductTypes.Tenkabutsu://添加物
                        string strUsageDisp = Convert.ToString(row["UsageName"]);
                        UsageDispTypes enumDispType = UsageDispTypes.Both;
                        if (strUsageDisp.Length > 0)
                        {
                            enumDispType = DictionaryLabelUsage[strUsageDisp];
                        }
                        switch (enumDispType)
                        {
                            // Kyougimei prints usage（name), Yousikimei prints only the usage name,
                            // and NotUse empties the name so the row adds no additive entry.
                            case UsageDispTypes.Kyougimei:
                                strName = strUsageDisp + "（" + strName + "）";
                                break;
                            case UsageDispTypes.Yousikimei:
                                strName = strUsageDisp;
                                break;
                            case UsageDispTypes.Both:
                                break;
                            case UsageDispTypes.NotUse:
                                strName = "";
                                break;
                        }
                        // The display text is split on the Japanese comma "、" into parts. For
                        // example, "X、Y" gives X and Y, and a text ending in "、" yields an empty
                        // last part.
                        if (strName.Length > 0)
                        {
                            string temp = strName;
                            List<string> UsageDisp = new List<string>();

                            int pos = -1;
                            while (true)
                            {
                                pos = temp.IndexOf("、");
                                if (pos == -1)
                                {
                                    UsageDisp.Add(temp);
                                    break;
                                }
                                else
                                {
                                    UsageDisp.Add(temp.Substring(0, pos));
                                    temp = temp.Substring(pos + 1);
                                }
                            }
                            // Only the first part receives the row weight. Later parts are added
                            // with weight 0 if they are new and left unchanged if they already
                            // exist. So a row "X、Y" with weight 5 adds 5 to X, and adds Y at 0
                            // only when Y is absent.
                            int iCount = 0;
                            foreach (string str in UsageDisp)
                            {
                                string strKey = str;
                                // The key 調味料 is widened to 調味料（アミノ酸等）, so it sums and prints
                                // under the longer name.
                                if (strKey == "調味料")
                                {
                                    strKey = strKey + "（アミノ酸等）";
                                }
                                if (DictionaryAdditiveWeight.ContainsKey(strKey))
                                {
                                    if (iCount == 0)
                                    {
                                        DictionaryAdditiveWeight[strKey] = DictionaryAdditiveWeight[strKey] + dNum;
                                    }
                                }
                                else
                                {
                                    if (iCount == 0)
                                    {
                                        DictionaryAdditiveWeight.Add(strKey, dNum);
                                    }
                                    else
                                    {
                                        DictionaryAdditiveWeight.Add(strKey, 0d);
                                    }
                                }
                                iCount = iCount + 1;
                            }
                        }
                        break;
                }

            }

            // OrderBy is a stable sort, so entries with equal weight keep the order in which the
            // dictionary enumerates them.
            var ListIngredientWeight = from pair in DictionaryIngredientTotalWeight
                                       orderby pair.Value descending
                                       select pair;
            var ListAdditiveWeight = from pair in DictionaryAdditiveWeight
                                     orderby pair.Value descending
                                     select pair;
            var ListOriginWeight = from pair in DictionaryOriginWeight
                                   orderby pair.Value descending
                                   select pair;

            // Each sorted key is also written to the console with its weight before it is appended
            // to its output list.
            foreach (KeyValuePair<string, double> pair in ListIngredientWeight)
            {
                System.Console.WriteLine("原材料 {0} {1}", pair.Key, pair.Value);
                FoodIngredients.Add(pair.Key);
            }
            foreach (KeyValuePair<string, double> pair in ListAdditiveWeight)
            {
                System.Console.WriteLine("添加物 {0} {1}", pair.Key, pair.Value);
                FoodAdditive.Add(pair.Key);
            }
            foreach (KeyValuePair<string, double> pair in ListOriginWeight)
            {
                System.Console.WriteLine("原産地 {0} {1}", pair.Key, pair.Value);
                FoodOrigins.Add(pair.Key);
            }

            // The second pass collects allergy display names. Raw ingredient rows contribute
            // DispIngredient and additive rows contribute DispAdditive, deduplicated in first-seen
            // order, and empty names are skipped. Each row's FoodAllergy cell must hold a List of
            // FoodIngredientAllergy for the cast to succeed.
            foreach (DataRow row in ProductDataTable.Rows)
            {
                List<FoodIngredientAllergy> foodAllergys = (List<FoodIngredientAllergy>)row["FoodAllergy"];

                switch ((int)row["ChildProductType"])
                {
                    case ProductTypes.Genzairyo:
                        foreach (FoodIngredientAllergy allergyData in foodAllergys)
                        {
                            if (allergyData.DispIngredient.Length > 0)
                            {
                                if (FoodAllergys.Exists(s => s == allergyData.DispIngredient) == false)
                                {
                                    FoodAllergys.Add(allergyData.DispIngredient);
                                }
                            }
                        }
                        break;
                    case ProductTypes.Tenkabutsu:
                        foreach (FoodIngredientAllergy allergyData in foodAllergys)
                        {
                            if (allergyData.DispAdditive.Length > 0)
                            {
                                if (FoodAdditives.Exists(s => s == allergyData.DispAdditive) == false)
                                {
                                    FoodAdditives.Add(allergyData.DispAdditive);
                                }
                            }
                        }
                        break;
                }

            }

            // The allergy summary is appended as the last element of the ingredient and additive
            // lists, so it is joined after the final entry with "、". For example, allergens X and
            // Y give （一部にX・Yを含む）.
            if (FoodAllergys.Count > 0)
            {
                FoodIngredients.Add("（一部に" + String.Join("・", FoodAllergys) + "を含む）");
            }
            if (FoodAdditives.Count > 0)
            {
                FoodAdditive.Add("（一部に" + String.Join("・", FoodAdditives) + "を含む）");
            }

            // Label lines are collected here. Some items, such as companies and nutrition, add
            // more than one line.
            List<string> lstStr = new List<string>();
            string strMaterialDisp = "";

            //商品名ラベル項目ループ
            foreach (FoodLabelItem item in FoodLabelItemList)
            {

                //非表示の場合は処理しない
                if (item.LabelShow == false) continue;

                // Lines follow the order of FoodLabelItemList. An ItemCode not listed below
                // produces no output.
                switch (item.ItemCode)
                {
                    case "Name":
                        // The display name takes priority over the product name, and nothing is
                        // printed when both are empty.
                        if (txtProductDisp.Text.Length > 0 || txtProductName.Text.Length > 0)
                        {
                            string strName = "";
                            strName = item.DispName + (txtProductDisp.Text.Length > 0 ? txtProductDisp.Text : txtProductName.Text);
                            lstStr.Add(strName);
                        }
                        break;
                    case "Ingredient":
                        // The line is written only when FoodIngredients has entries, and an
                        // allergy summary alone is enough. Head names are joined by "、" and set
                        // apart by one space. For example, head names P and Q with ingredients R
                        // and S give DispName followed by "P、Q R、S". Head names are not printed
                        // when FoodIngredients is empty.
                        if (FoodIngredients.Count > 0)
                        {
                            strMaterialDisp = "";
                            if (ResultLb.Count > 0)
                            {
                                strMaterialDisp = String.Join("、", ResultLb);
                            }
                            if (strMaterialDisp != "")
                            {
                                strMaterialDisp = strMaterialDisp + " ";
                            }
                            lstStr.Add(item.DispName + strMaterialDisp + String.Join("、", FoodIngredients));
                        }
                        break;
                    case "Additive":
                        // Additives print in descending weight order, followed by any additive
                        // allergy summary.
                        if (FoodAdditive.Count > 0)
                        {
                            lstStr.Add(item.DispName + String.Join("、", FoodAdditive));
                        }
                        break;
                    case "Origin":
                        // Prints the origin of the heaviest material and the heaviest compounding
                        // item on one line. Weights are merged per name, and every name tied at
                        // the maximum is listed with its origins in descending weight order. For
                        // example, material rows (B, origin C, 50), (B, origin A, 30) and (D,
                        // origin A, 60) merge to B 80 and D 60, giving DispName followed by "
                        // B（C、A）".
                        double maxValue = -1000;
                        int maxPos = 0;
                        TempOrigin = "";

                        if (TMaterialWeight.Count > 0)
                        {
                            List<string> TMaterialName2 = new List<string>();
                            List<string> TMaterialOrigin2 = new List<string>();
                            List<double> TMaterialWeight2 = new List<double>();

                            // Weights are merged by name in first-appearance order, with a linear
                            // search through the names already seen.
                            for (int current = 0; current < TMaterialName.Count; current++)
                            {
                                bool matched = false;

                                for (int work = 0; work < TMaterialName2.Count; work++)
                                {
                                    if (TMaterialName2[work] == TMaterialName[current])
                                    {
                                        TMaterialWeight2[work] = TMaterialWeight2[work] + TMaterialWeight[current];

                                        matched = true;
                                        break;
                                    }
                                }
                                if (matched == false)
                                {
                                    TMaterialWeight2.Add(TMaterialWeight[current]);
                                    TMaterialName2.Add(TMaterialName[current]);
                                }
                            }

                            for (int i = 0; i < TMaterialWeight2.Count; i++)
                            {
                                if (maxValue < TMaterialWeight2[i])
                                {
                                    maxValue = TMaterialWeight2[i];
                                }
                            }
                            // A group whose heaviest merged weight is not above 0 prints nothing.
                            // This is the case when all of its rows lacked an origin and were
                            // recorded with weight 0.
                            if (maxValue > 0)
                            {
                                List<string> MaxNames = new List<string>();
                                List<double> MaxWeight = new List<double>();
                                maxPos = 0;
                                for (int i = 0; i < TMaterialWeight2.Count; i++)
                                {
                                    if (maxValue == TMaterialWeight2[i])
                                    {
                                        MaxNames.Add(TMaterialName2[i]);
                                        Dictionary<string, double> CountryAll = new Dictionary<string, double>();
                                        // The origins of the winning name are summed again from
                                        // the unmerged rows, so the same origin appearing on
                                        // several rows counts once with its total weight.
                                        for (int j = 0; j < TMaterialName.Count; j++)
                                        {
                                            if (TMaterialName2[i] == TMaterialName[j])
                                            {
                                                if (CountryAll.ContainsKey(TMaterialOrigin[j]))
                                                {
                                                    CountryAll[TMaterialOrigin[j]] = CountryAll[TMaterialOrigin[j]] + TMaterialWeight[j];
                                                }
                                                else
                                                {
                                                    CountryAll.Add(TMaterialOrigin[j], TMaterialWeight[j]);
                                                }
                                            }
                                        }
                                        string DescOrigin = "";
                                        var CountryAllOrderList = from pair in CountryAll
                                                                  orderby pair.Value descending
                                                                  select pair;
                                        foreach (KeyValuePair<string, double> pair in CountryAllOrderList)
                                        {
                                            if (DescOrigin == "")
                                            {
                                                DescOrigin = pair.Key;
                                            }
                                            else
                                            {
                                                DescOrigin = DescOrigin + "、" + pair.Key;
                                            }
                                        }
                                        // The first origin entry carries the item's DispName and a
                                        // space. Later entries, including those from the
                                        // compounding group, are appended with "、".
                                        if (TempOrigin == "")
                                        {
                                            TempOrigin = item.DispName + " " + TMaterialName2[i] + "（" + DescOrigin + "）";
                                        }
                                        else
                                        {
                                            TempOrigin = TempOrigin + "、" + TMaterialName2[i] + "（" + DescOrigin + "）";
                                        }
                                    }
                                }
                            }
                        }

                        if (TCompoundingWeight.Count > 0)
                        {
                            List<string> TCompoundingName2 = new List<string>();
                            List<string> TCompoundingOrigin2 = new List<string>();
                            List<double> TCompoundingWeight2 = new List<double>();

                            // current walks the parallel weight and origin lists alongside the
                            // foreach over names.
                            int current = 0;
                            // Unlike the material group, which starts below zero, the compounding
                            // maximum starts at 0; the result is the same, since only weights
                            // above 0 print.
                            maxValue = 0;

                            foreach (string strwork in TCompoundingName)
                            {
                                bool matched = false;

                                for (int work = 0; work < TCompoundingName2.Count; work++)
                                {
                                    if (TCompoundingName2[work] == strwork)
                                    {
                                        TCompoundingWeight2[work] = TCompoundingWeight2[work] + TCompoundingWeight[current];

                                        matched = true;
                                        break;
                                    }
                                }
                                if (matched == false)
                                {
                                    TCompoundingWeight2.Add(TCompoundingWeight[current]);
                                    TCompoundingName2.Add(strwork);
                                }
                                current++;
                            }
                            for (int i = 0; i < TCompoundingWeight2.Count; i++)
                            {
                                if (maxValue < TCompoundingWeight2[i])
                                {
                                    maxValue = TCompoundingWeight2[i];
                                }
                            }
                            if (maxValue > 0)
                            {
                                List<string> MaxNames = new List<string>();
                                List<double> MaxWeight = new List<double>();
                                maxPos = 0;
                                for (int i = 0; i < TCompoundingWeight2.Count; i++)
                                {
                                    if (maxValue == TCompoundingWeight2[i])
                                    {
                                        MaxNames.Add(TCompoundingName2[i]);
                                        Dictionary<string, double> CountryAll = new Dictionary<string, double>();
                                        for (int j = 0; j < TCompoundingName.Count; j++)
                                        {
                                            if (TCompoundingName2[i] == TCompoundingName[j])
                                            {
                                                if (CountryAll.ContainsKey(TCompoundingOrigin[j]))
                                                {
                                                    CountryAll[TCompoundingOrigin[j]] = CountryAll[TCompoundingOrigin[j]] + TCompoundingWeight[j];
                                                }
                                                else
                                                {
                                                    CountryAll.Add(TCompoundingOrigin[j], TCompoundingWeight[j]);
                                                }
                                            }
                                        }
                                        string DescOrigin = "";
                                        var CountryAllOrderList = from pair in CountryAll
                                                                  orderby pair.Value descending
                                                                  select pair;
                                        foreach (KeyValuePair<string, double> pair in CountryAllOrderList)
                                        {
                                            if (DescOrigin == "")
                                            {
                                                DescOrigin = pair.Key;
                                            }
                                            else
                                            {
                                                DescOrigin = DescOrigin + "、" + pair.Key;
                                            }
                                        }
                                        if (TempOrigin == "")
                                        {
                                            TempOrigin = item.DispName + " " + TCompoundingName2[i] + "（" + DescOrigin + "）";
                                        }
                                        else
                                        {
                                            TempOrigin = TempOrigin + "、" + TCompoundingName2[i] + "（" + DescOrigin + "）";
                                        }
                                    }
                                }
                            }
                        }

                        // The origin line is added only if at least one group produced an entry.
                        if (TempOrigin != "")
                        {
                            lstStr.Add(TempOrigin);
                        }

                        break;
                    case "Capacity":
                        // The capacity value is printed with the selected unit value appended as
                        // text, and only for values above 0.
                        if (Convert.ToDouble(numCapacityValue.Value) > 0)
                        {
                            lstStr.Add(item.DispName + numCapacityValue.Value.ToString() + cmbCapacityUnit.SelectedValue);
                        }
                        break;
                    case "ExpirationDate":
                        // ExpirationDate and BestByDate share the same date and text controls, and
                        // the checked mode button decides which of the two items prints. A checked
                        // date box with a value prints the date as year, month and day separated
                        // by dots; otherwise any non-empty free text is used.
                        if (btnExpirationSyohi.Checked)
                        {
                            if (chkExpirationDate.Checked && txtExpirationDate.Value.HasValue)
                            {
                                lstStr.Add(item.DispName + Convert.ToDateTime(txtExpirationDate.Value).ToString("yyyy.MM.dd"));
                            }
                            if (chkExpirationDate.Checked == false && txtExpirationText.Text.Length > 0)
                            {
                                lstStr.Add(item.DispName + txtExpirationText.Text);
                            }
                        }

                        break;
                    case "BestByDate":
                        if (btnExpirationSyomi.Checked)
                        {
                            if (chkExpirationDate.Checked && txtExpirationDate.Value.HasValue)
                            {
                                lstStr.Add(item.DispName + Convert.ToDateTime(txtExpirationDate.Value).ToString("yyyy.MM.dd"));
                            }
                            if (chkExpirationDate.Checked == false && txtExpirationText.Text.Length > 0)
                            {
                                lstStr.Add(item.DispName + txtExpirationText.Text);
                            }
                        }

                        break;
                    case "StorageProcedure":
                        if (txtStorageProcedure.Text.Length > 0)
                        {
                            lstStr.Add(item.DispName + txtStorageProcedure.Text);
                        }
                        break;
                    case "Contamination":
                        // The contamination note has no DispName prefix and prints only when its
                        // checkbox is on.
                        if (chkContaminationShow.Checked && txtContaminationText.Text.Length > 0)
                        {
                            lstStr.Add(txtContaminationText.Text);
                        }
                        break;
                    case "Seller":
                        // A null or empty seller name prints nothing. Otherwise the prefixed name
                        // line is followed by the address as its own line.
                        if (SellerName != null)
                        {
                            if (SellerName.Length > 0)
                            {
                                lstStr.Add(item.DispName + SellerName);
                                lstStr.Add(SellerAddress);
                            }
                        }
                        break;
                    case "Processor":
                        // Processor, importer and manufacturer use the same two-line name and
                        // address layout as the seller.
                        if (ProcessorName.Length > 0)
                        {
                            lstStr.Add(item.DispName + ProcessorName);
                            lstStr.Add(ProcessorAddress);
                        }
                        break;
                    case "Importer":
                        if (ImporterName.Length > 0)
                        {
                            lstStr.Add(item.DispName + ImporterName);
                            lstStr.Add(ImporterAddress);
                        }
                        break;
                    case "Manufacturer":
                        if (ManufacturerName.Length > 0)
                        {
                            lstStr.Add(item.DispName + ManufacturerName);
                            lstStr.Add(ManufacturerAddress);
                        }
                        break;
                    case "Nutrition":
                        // The nutrition block is three lines: the prefixed label weight text, all
                        // nutrients on one line separated by spaces, then the display standard
                        // text. Each value uses "N" format with its own digit count; for example,
                        // 12.345 with DecimalDigit 1 prints as 12.3.
                        if (Convert.ToDouble(numLabelWeightValue.Value) > 0)
                        {
                            lstStr.Add(item.DispName + txtLabelWeightText.Text);
                            List<string> NutritionStr = new List<string>();
                            foreach (LabelNutrition Nutrition in LabelNutritionList)
                            {
                                NutritionStr.Add(Nutrition.Name + " " + Nutrition.Value.ToString("N" + Nutrition.DecimalDigit.ToString()) + Nutrition.Unit);
                            }
                            lstStr.Add(String.Join(" ", NutritionStr));
                            lstStr.Add(cmbDspStandard.Text);
                        }
                        break;
                }
            }

            // Lines are joined with the platform newline; an empty list returns an empty string.
            return String.Join(Environment.NewLine, lstStr);
        }

        /// <summary>
        /// 加工食品編集画面の重量コントロール作成
        /// </summary>
        private GcNumber GetEditorControlWeight()
        {
            GcNumber Num = new GcNumber();

            // The editor padding is one pixel larger than the grid editor margins on every side.
            Num.Padding = new Padding(flexFoodList.Styles.Editor.Margins.Left + 1, flexFoodList.Styles.Editor.Margins.Top + 1, flexFoodList.Styles.Editor.Margins.Right + 1, flexFoodList.Styles.Editor.Margins.Bottom + 1);
            Num.SideButtons.Clear();
            Num.FlatStyle = FlatStyleEx.Standard;
            Num.BorderStyle = BorderStyle.FixedSingle;
            // The colors are derived from the grid's focus back color: a darker border and a much
            // lighter background.
            Num.SingleBorderColor = ControlPaint.Dark(flexFoodList.Styles.Focus.BackColor);
            Num.BackColor = ControlPaint.LightLight(flexFoodList.Styles.Focus.BackColor);
            // Spinning is disabled, so values can only be typed.
            Num.Spin.AllowSpin = false;
            Num.HighlightText = true;
            // Input is limited to 5 integer and 2 decimal digits. The range runs from 0 to 9999999
            // divided by 100, which is 99999.99.
            Num.Fields.IntegerPart.MaxDigits = 5;
            Num.Fields.DecimalPart.MaxDigits = 2;
            Num.MinValue = Convert.ToDecimal(0);
            Num.MaxValue = Convert.ToDecimal(9999999m / 100);

            return Num;
        }

        /// <summary>
        /// 加工食品編集画面の用途コントロール作成
        /// </summary>
        private GcComboBox GetEditorControlUsage()
        {
            //エディタボタン設定
            var editorUsage = new SymbolButton();
            // The search symbol button, 14 pixels wide, sends clicks to editorUsage_Click.
            editorUsage.Symbol = Symbols.Search;
            editorUsage.SymbolDirection = SymbolDirection.Right;
            editorUsage.ButtonWidth = 14;
            editorUsage.Click += new EventHandler(editorUsage_Click);

            //エディタ設定
            GcComboBox gcc = new GcComboBox();

            // Unlike the weight editor, the padding equals the grid editor margins with no extra
            // pixel.
            gcc.Padding = new Padding(flexFoodList.Styles.Editor.Margins.Left + 0, flexFoodList.Styles.Editor.Margins.Top + 0, flexFoodList.Styles.Editor.Margins.Right + 0, flexFoodList.Styles.Editor.Margins.Bottom + 0);
            gcc.SideButtons.Clear();
            gcc.SideButtons.Add(editorUsage);
            // DropDownList mode allows only list items to be selected, with no free text entry.
            gcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            gcc.Modified = false;

            // ドロップダウンはリサイズ不可にする
            gcc.DropDown.AllowResize = false;

            // ヘッダを非表示にする
            gcc.ListHeaderPane.Visible = false;

            // ステータスバーを非表示にする
            gcc.StatusBar.Visible = false;

            // プラットフォームの描画をネイティブコントロールとして描画する。
            gcc.UseCompatibleDrawing = true;

            gcc.HighlightText = false;
            gcc.Spin.AllowSpin = false;
            gcc.FlatStyle = FlatStyleEx.Standard;
            gcc.BorderStyle = BorderStyle.FixedSingle;
            gcc.SingleBorderColor = ControlPaint.Dark(flexFoodList.Styles.Focus.BackColor);
            gcc.BackColor = ControlPaint.LightLight(flexFoodList.Styles.Focus.BackColor);
            gcc.ContentAlignment = ContentAlignment.MiddleLeft;

            //選択変更時イベント
            gcc.SelectedIndexChanged += new EventHandler(editorUsage_SelectedIndexChanged);
            // Each call returns a new combo box and a new button, each with its own event
            // subscriptions.
            return gcc;
        }

        /// <summary>
        /// Returns the live AllFoodAdditive list. ClearProduct replaces that list, so a reference
        /// obtained before a clear keeps the old contents.
        /// </summary>
        public List<InfoAdditive> GetListAdditive()
        {
            return AllFoodAdditive;
        }
        /// <summary>
        /// Returns the live AllFoodAllergy list, which ClearProduct also replaces with a new
        /// instance.
        /// </summary>
        public List<InfoAllergy> GetListAllergy()
        {
            return AllFoodAllergy;
        }

    }
}
