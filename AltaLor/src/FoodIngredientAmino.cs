/*
 * Holds amino acid figures for one food, keyed by FoodId and FoodNumber, and derives several
 * totals and a ratio from them. Callers read and write fields by property name through GetValue
 * and SetValue, then call Calc with the name that changed. Calc recomputes only the derived values
 * that depend on that name and returns their names, so the caller knows which to refresh. The copy
 * constructor gives an independent snapshot, since every property is a value type or a string.
 */
using AltaLor.Classes;
using System;
using System.Collections.Generic;


namespace AltaLor
{
    /// <summary>
    /// 食品原材料アミノ酸情報クラス
    /// </summary>
    public class FoodIngredientAmino
    {
        #region "Properties"

        public int FoodId { get; set; }

        public string FoodNumber { get; set; }

        public double Protein { get; set; }

        public double Isoleucine { get; set; }

        public double Leucine { get; set; }

        public double Lysine { get; set; }

        public double Methionine { get; set; }

        public double Cysteine { get; set; }

        public double SulfurAminoAcidTotal { get; set; }

        public double Phenylalanine { get; set; }

        public double Thyrosin { get; set; }

        public double AromaticAminoAcidTotal { get; set; }

        public double Threonine { get; set; }

        public double Triptophan { get; set; }

        public double Valine { get; set; }

        public double Histidine { get; set; }

        public double Arginine { get; set; }

        public double Alanine { get; set; }

        public double AsparticAcid { get; set; }

        public double GlutamicAcid { get; set; }

        public double Glycine { get; set; }

        public double Proline { get; set; }

        public double Ceric { get; set; }

        public double Moisture { get; set; }

        public double AminoAcidProtein { get; set; }

        public double AminoAcidTotal { get; set; }

        public double Ammonia { get; set; }

        public double SurplusAmmonia { get; set; }

        public double Hydroxyproline { get; set; }

        public double? SulfurContainingAminoAcidTotal { get; set; }

        public double? FischerRatio { get; set; }

        #endregion

        #region "Constructor"

        /// <summary>
        /// All amounts start at 0, but FischerRatio starts null, meaning there is no ratio until
        /// Calc runs its ratio step.
        /// </summary>
        public FoodIngredientAmino()
        {
            this.FoodId = 0;
            this.FoodNumber = "";
            this.Protein = 0;
            this.Isoleucine = 0;
            this.Leucine = 0;
            this.Lysine = 0;
            this.Methionine = 0;
            this.Cysteine = 0;
            this.SulfurAminoAcidTotal = 0;
            this.Phenylalanine = 0;
            this.Thyrosin = 0;
            this.AromaticAminoAcidTotal = 0;
            this.Threonine = 0;
            this.Triptophan = 0;
            this.Valine = 0;
            this.Histidine = 0;
            this.Arginine = 0;
            this.Alanine = 0;
            this.AsparticAcid = 0;
            this.GlutamicAcid = 0;
            this.Glycine = 0;
            this.Proline = 0;
            this.Ceric = 0;
            this.Moisture = 0;
            this.AminoAcidProtein = 0;
            this.AminoAcidTotal = 0;
            this.Ammonia = 0;
            this.SurplusAmmonia = 0;
            this.Hydroxyproline = 0;
            this.SulfurContainingAminoAcidTotal = 0;
            this.FischerRatio = null;
        }

        /// <summary>
        /// tmp must not be null; copying each property yields an object whose later edits never
        /// reach tmp.
        /// </summary>
        public FoodIngredientAmino(FoodIngredientAmino tmp)
        {
            this.FoodId = tmp.FoodId;
            this.FoodNumber = tmp.FoodNumber;
            this.Protein = tmp.Protein;
            this.Isoleucine = tmp.Isoleucine;
            this.Leucine = tmp.Leucine;
            this.Lysine = tmp.Lysine;
            this.Methionine = tmp.Methionine;
            this.Cysteine = tmp.Cysteine;
            this.SulfurAminoAcidTotal = tmp.SulfurAminoAcidTotal;
            this.Phenylalanine = tmp.Phenylalanine;
            this.Thyrosin = tmp.Thyrosin;
            this.AromaticAminoAcidTotal = tmp.AromaticAminoAcidTotal;
            this.Threonine = tmp.Threonine;
            this.Triptophan = tmp.Triptophan;
            this.Valine = tmp.Valine;
            this.Histidine = tmp.Histidine;
            this.Arginine = tmp.Arginine;
            this.Alanine = tmp.Alanine;
            this.AsparticAcid = tmp.AsparticAcid;
            this.GlutamicAcid = tmp.GlutamicAcid;
            this.Glycine = tmp.Glycine;
            this.Proline = tmp.Proline;
            this.Ceric = tmp.Ceric;
            this.Moisture = tmp.Moisture;
            this.AminoAcidProtein = tmp.AminoAcidProtein;
            this.AminoAcidTotal = tmp.AminoAcidTotal;
            this.Ammonia = tmp.Ammonia;
            this.SurplusAmmonia = tmp.SurplusAmmonia;
            this.Hydroxyproline = tmp.Hydroxyproline;
            this.SulfurContainingAminoAcidTotal = tmp.SulfurContainingAminoAcidTotal;
            this.FischerRatio = tmp.FischerRatio;
        }

        /// <summary>
        /// itemCode must match a public property name exactly, including case; for any other name
        /// GetProperty returns null and the next line throws NullReferenceException. Values come
        /// back boxed as object.
        /// </summary>
        public object GetValue(string itemCode)
        {
            var propertyInfo = typeof(FoodIngredientAmino).GetProperty(itemCode);
            return propertyInfo.GetValue(this);
        }

        public void SetValue(string itemCode, object value)
        {
            var propertyInfo = typeof(FoodIngredientAmino).GetProperty(itemCode);
            if (value == null)
            {
                propertyInfo.SetValue(this, value);
            }
            else
            {
                propertyInfo.SetValue(this, Convert.ToDouble(value));
            }
        }

        #endregion

        #region "計算"

        /// <summary>
        /// 各項目の計算を行う
        /// </summary>
        /// <param name="itemCode">変更されたアイテムコード。空白の場合は全ての計算式で値を取得する</param>
        /// <returns>計算の結果、値が変わったアイテムのリスト</returns>
        public List<string> Calc(string itemCode = "")
        {
            // Names are added in step order whether or not the value differs: Calc("Leucine")
            // returns SulfurAminoAcidTotal, FischerRatio, AminoAcidTotal even if Leucine was set
            // to its old value. An empty itemCode runs every step; a name in no list, such as
            // Protein, returns an empty list.
            var resultItemCodes = new List<string>();

            // 硫黄含有アミノ酸総和
            var isCalc = false;
            // SulfurAminoAcidTotal is built from Leucine, Isoleucine and Valine, so those three
            // names (and empty) trigger it; for example 2 + 1 + 1 = 4.
            if (Array.IndexOf(new string[] { "", "Leucine", "Isoleucine", "Valine" }, itemCode) >= 0)
            {
                // isCalc and isCalc2 tell the ratio step below that one of its two inputs was just
                // recomputed.
                isCalc = true;
                this.SulfurAminoAcidTotal = this.Leucine + this.Isoleucine + this.Valine;
                resultItemCodes.Add("SulfurAminoAcidTotal");
            }

            // 芳香族アミノ酸総和
            var isCalc2 = false;
            // Only changes to Phenylalanine or Thyrosin trigger this step. Only those two are
            // summed in here.
            if (Array.IndexOf(new string[] { "", "Phenylalanine", "Thyrosin" }, itemCode) >= 0)
            {
                isCalc2 = true;
                this.AromaticAminoAcidTotal = this.Phenylalanine + this.Thyrosin;
                resultItemCodes.Add("AromaticAminoAcidTotal");
            }

            // 含硫アミノ酸総和
            if (Array.IndexOf(new string[] { "", "Methionine", "Cysteine" }, itemCode) >= 0)
            {
                // Methionine + Cysteine feeds no other step here, so changing either never touches
                // FischerRatio.
                this.SulfurContainingAminoAcidTotal = this.Methionine + this.Cysteine;
                resultItemCodes.Add("SulfurContainingAminoAcidTotal");
            }


            // フィッシャー比
            if (isCalc || isCalc2)
            {
                // Only one input may be fresh: after Calc("Leucine") the ratio divides by the
                // AromaticAminoAcidTotal stored by an earlier Calc. Values set through SetValue
                // without a following Calc are therefore not reflected until their own step runs.
                if (MathService.IsZero(this.AromaticAminoAcidTotal))
                {
                    // A zero aromatic total, as MathService.IsZero judges it, gives null instead
                    // of a division result.
                    this.FischerRatio = null;
                }
                else
                {
                    // With the totals 4 and 2 from the examples above (Phenylalanine 1 + Thyrosin
                    // 1), FischerRatio becomes 4 / 2 = 2.
                    this.FischerRatio = this.SulfurAminoAcidTotal / this.AromaticAminoAcidTotal;
                }
                resultItemCodes.Add("FischerRatio");
            }

            // アミノ酸総量
            if (Array.IndexOf(new string[] { "", "Isoleucine", "Leucine", "Lysine",
                "Methionine", "Cysteine", "Phenylalanine", "Thyrosin",
                "Threonine", "Triptophan", "Valine", "Histidine",
                "Arginine", "Alanine", "AsparticAcid", "GlutamicAcid",
                "Glycine", "Proline", "Ceric"}, itemCode) >= 0)
            {
                // Sums the 18 listed amino acids, which are the same names that trigger this step.
                // Protein, Moisture, AminoAcidProtein, Ammonia, SurplusAmmonia, Hydroxyproline and
                // the derived totals are neither added nor triggers.
                this.AminoAcidTotal = this.Isoleucine + this.Leucine + this.Lysine +
                    this.Methionine + this.Cysteine + this.Phenylalanine + this.Thyrosin +
                    this.Threonine + this.Triptophan + this.Valine + this.Histidine +
                    this.Arginine + this.Alanine + this.AsparticAcid + this.GlutamicAcid +
                    this.Glycine + this.Proline + this.Ceric;
                resultItemCodes.Add("AminoAcidTotal");
            }

            return resultItemCodes;
        }

        #endregion
    }
}
