/*
 * Holds one food's sugar, fiber and organic-acid amounts as properties, lets callers read or write
 * any of them by property name through reflection, and recomputes the sugar total and the acid
 * total from their parts. A typical sequence is to write a value with SetValue, call Calc with the
 * same name, and then read each total named in the returned list with GetValue. The copy
 * constructor gives an independent object, so totals recomputed on the copy leave the source
 * unchanged.
 */
using System;
using System.Collections.Generic;
using AltaLor;
using AltaLor.Classes;

namespace AltaLor
{
    /// <summary>
    /// 糖類及び食物繊維
    /// </summary>
    public class FoodIngredientCar
    {
        // 使うであろう属性
        public int FoodId { get; set; }
        public string FoodNumber { get; set; }
        public double Water { get; set; }
        public double Choavlm { get; set; }
        public double Starch { get; set; }
        public double Glus { get; set; }
        public double Frus { get; set; }
        public double Gals { get; set; }
        public double Sucs { get; set; }
        public double Mals { get; set; }
        public double Lacs { get; set; }
        public double Tres { get; set; }
        // 計算する属性
        public double ChoavlTotal { get; set; }
        public double Sortl { get; set; }
        public double Mantl { get; set; }
        public double Forac { get; set; }
        public double Aceac { get; set; }
        public double Glyclac { get; set; }
        public double Lacac { get; set; }
        public double Glucac { get; set; }
        public double Oxalac { get; set; }
        public double Malonicac { get; set; }
        public double Sucac { get; set; }
        public double Fumac { get; set; }
        public double Malac { get; set; }
        public double Tarac { get; set; }
        public double Gluakac { get; set; }
        public double Citac { get; set; }
        public double Salac { get; set; }
        public double Pchouac { get; set; }
        public double Caffac { get; set; }
        public double Ferac { get; set; }
        public double Chlrac { get; set; }
        public double Quinac { get; set; }
        public double Orotic { get; set; }
        public double OaTotal { get; set; }
        public double Pirogurutamin { get; set; }
        public double Puropion { get; set; }
        public double Suiyousei { get; set; }
        public double DietaryFiberInsolubility { get; set; }
        public double HighDietaryFiberWaterSolubility { get; set; }
        public double LowDietaryFiberWaterSolubility { get; set; }
        public double Nansyoukasei { get; set; }
        public double DietaryFiberGross { get; set; }

        /// <summary>
        /// Leaves every double at 0 and FoodNumber at null until set.
        /// </summary>
        public FoodIngredientCar() { }
        //ディープコピー
        public FoodIngredientCar(FoodIngredientCar tmp)
        {
            // tmp must be non-null; each property value is copied one by one, so later changes to
            // the copy do not reach tmp.
            FoodId = tmp.FoodId;
            FoodNumber = tmp.FoodNumber;
            Water = tmp.Water;
            Choavlm = tmp.Choavlm;
            Starch = tmp.Starch;
            Glus = tmp.Glus;
            Frus = tmp.Frus;
            Gals = tmp.Gals;
            Sucs = tmp.Sucs;
            Mals = tmp.Mals;
            Lacs = tmp.Lacs;
            Tres = tmp.Tres;
            // 計算する属性
            ChoavlTotal = tmp.ChoavlTotal;
            Sortl = tmp.Sortl;
            Mantl = tmp.Mantl;
            Forac = tmp.Forac;
            Aceac = tmp.Aceac;
            Glyclac = tmp.Glyclac;
            Lacac = tmp.Lacac;
            Glucac = tmp.Glucac;
            Oxalac = tmp.Oxalac;
            Malonicac = tmp.Malonicac;
            Sucac = tmp.Sucac;
            Fumac = tmp.Fumac;
            Malac = tmp.Malac;
            Tarac = tmp.Tarac;
            Gluakac = tmp.Gluakac;
            Citac = tmp.Citac;
            Salac = tmp.Salac;
            Pchouac = tmp.Pchouac;
            Caffac = tmp.Caffac;
            Ferac = tmp.Ferac;
            Chlrac = tmp.Chlrac;
            Quinac = tmp.Quinac;
            Orotic = tmp.Orotic;
            OaTotal = tmp.OaTotal;
            Pirogurutamin = tmp.Pirogurutamin;
            Puropion = tmp.Puropion;
            Suiyousei = tmp.Suiyousei;
            DietaryFiberInsolubility = tmp.DietaryFiberInsolubility;
            HighDietaryFiberWaterSolubility = tmp.HighDietaryFiberWaterSolubility;
            LowDietaryFiberWaterSolubility = tmp.LowDietaryFiberWaterSolubility;
            Nansyoukasei = tmp.Nansyoukasei;
            DietaryFiberGross = tmp.DietaryFiberGross;
        }
        // 値を取得する
        public object GetValue(string itemCode)
        {
            // itemCode must match a public property name exactly, including case; an unmatched
            // name makes GetProperty return null, and the next line then throws.
            System.Reflection.PropertyInfo prop = typeof(FoodIngredientCar).GetProperty(itemCode);
            return prop.GetValue(this);
        }
        // 値をセットする
        public void SetValue(string itemCode, object value)
        {
            // The same exact-name rule as GetValue applies here.
            System.Reflection.PropertyInfo prop = typeof(FoodIngredientCar).GetProperty(itemCode);
            if(value == null)
            {
                prop.SetValue(this, value);
            } else
            {
                prop.SetValue(this, Convert.ToDouble(value));
            }
        }
        //値を計算する 
        public List<string> Calc(string itemCode = "")
        {
            List<string> calced = new List<string>();
            // 糖類
            string[] itemCode1 = { "", "Choavlm", "Starch", "Glus", "Frus", "Gals", "Sucs", "Mals", "Lacs", "Tres" };
            // The empty string appears in both arrays, so Calc() with no argument recomputes both
            // totals. A named item recomputes only the total it belongs to, and a name in neither
            // array, such as "Water", returns an empty list.
            if(Array.IndexOf(itemCode1, itemCode) >= 0)
            {
                // For example, Starch 10 and Glus 2 with the other parts at 0 give ChoavlTotal 12.
                ChoavlTotal = Choavlm + Starch + Glus + Frus + Gals + Sucs + Mals + Lacs + Tres;
                calced.Add("ChoavlTotal");
            }

            //有機酸
            string[] itemCode2 = { "", "Forac", "Aceac", "Glyclac", "Lacac", "Glucac", "Oxalac", "Malonicac", "Sucac", "Fumac", "Malac", "Tarac", "Gluakac", "Citac", "Salac", "Pchouac", "Caffac", "Ferac", "Chlrac", "Quinac", "Pirogurutamin", "Puropion" };
            // Editing Sortl, Mantl or any fiber property matches neither array, so no total is
            // recomputed.
            if (Array.IndexOf(itemCode2, itemCode) >= 0)
            {
                // Only the acids listed in itemCode2 enter the sum; for example, Citac 0.5 and
                // Malac 0.3 with the rest at 0 give OaTotal 0.8.
                OaTotal = Forac + Aceac + Glyclac + Lacac + Glucac + Oxalac + Malonicac + Sucac + Fumac + Malac + Tarac + Gluakac + Citac + Salac + Pchouac + Caffac + Ferac + Chlrac + Quinac + Pirogurutamin + Puropion;
                calced.Add("OaTotal");
            }
            // When both totals are recomputed, the list holds "ChoavlTotal" before "OaTotal"; each
            // entry is a property name that GetValue accepts.
            return calced;
        }
    }
}
