/*
 * Holds one food's fatty-acid composition as double properties, with derived totals that are
 * recomputed from the component amounts. Values can be read and written by property name through
 * reflection, so callers can address a column by its code string. Calc takes the code of the
 * property that changed and recomputes only the derived values that depend on it. It returns the
 * names of the properties it recalculated, so a caller can set a value with SetValue, pass the
 * same code to Calc, and then refresh just those fields.
 */
using AltaLor.Classes;
using System;
using System.Collections.Generic;

namespace AltaLor
{
    public class FoodIngredientFatty
    {
        public int FoodId { get; set; }
        public string FoodNumber { get; set; }
        /// <summary>
        /// Component amounts are plain doubles, so a value never set reads as 0 and adds nothing to
        /// the sums in Calc.
        /// </summary>
        public double ButyricAcid { get; set; }
        public double HexanoicAcid { get; set; }
        public double OctanoicAcid { get; set; }
        public double DecanoicAcid { get; set; }
        public double DecenoicAcid { get; set; }
        public double LauricAcid { get; set; }
        public double MyristicAcid { get; set; }
        public double MyristoleicAcid { get; set; }
        public double PentaDecanoicAcid { get; set; }
        public double Ant150 { get; set; }
        public double PentaDecenoicAcid { get; set; }
        public double PalmiticAcid { get; set; }
        public double Iso160 { get; set; }
        public double PalmetoleicAcid { get; set; }
        public double Hexadecatrienoicacid { get; set; }
        public double HeptadecanoicAcid { get; set; }
        public double Ant170 { get; set; }
        public double HeptadecenoicAcid { get; set; }
        public double StearicAcid { get; set; }
        public double OleicAcid { get; set; }
        public double LinoleicAcid { get; set; }
        public double Linolenicacid { get; set; }
        public double ylinolenicAcid { get; set; }
        public double OctadecatetraenoicAcid { get; set; }
        public double ArachicAcid { get; set; }
        public double IcosenoicAcid { get; set; }
        public double IcosadienoicAcid { get; set; }
        public double IcosatrienoicAcid { get; set; }
        public double IcosatrienoicAcidn3 { get; set; }
        public double IcosatetraenoicAcid { get; set; }
        public double ArachidonicAcid { get; set; }
        public double IcosapentaenoicAcid { get; set; }
        public double BehenicAcid { get; set; }
        public double DocosenoicAcid { get; set; }
        public double DocosadienoicAcid { get; set; }
        public double DocosapentaenoicAcidn3 { get; set; }
        public double DocosapentaenoicAcidn6 { get; set; }
        public double DocosahexaenoicAcid { get; set; }
        public double LignocericAcid { get; set; }
        public double TetracosenoicAcid { get; set; }
        public double HeptanoicAcid { get; set; }
        public double TridecanoicAcid { get; set; }
        public double HexadecadienoicAcid { get; set; }
        public double HexadecatetraenoicAcid { get; set; }
        public double HenicosapentaenoicAcidn3 { get; set; }
        public double DocosatetraenoicAcid { get; set; }
        public double N3polyvalent { get; set; }
        public double N6polyvalent { get; set; }
        public double Water { get; set; }
        public double Triacylglycerol { get; set; }
        public double Shisubakusen { get; set; }
        public double F18D1Total { get; set; }
        public double Octadecatrienoate { get; set; }
        public double Heputadekajien { get; set; }
        public double Octadecadienoic { get; set; }
        public double UnidentifiedFatty { get; set; }
        /// <summary>
        /// FattyTotal is not derived by Calc; it is only stored and copied, unlike FattyAcidtotall
        /// below.
        /// </summary>
        public double FattyTotal { get; set; }
        public double FattyAcidSaturation { get; set; }
        public double FattyAcidMonobalency { get; set; }
        public double FattyAcidPolyvalence { get; set; }
        /// <summary>
        /// Derived by Calc as the sum of FattyAcidSaturation, FattyAcidMonobalency and
        /// FattyAcidPolyvalence; any value set here directly is overwritten on the next matching
        /// Calc.
        /// </summary>
        public double FattyAcidtotall { get; set; }
        /// <summary>
        /// Derived by Calc from seven component acids; see the N-6 block there for the exact
        /// inputs.
        /// </summary>
        public double N6 { get; set; }
        /// <summary>
        /// Derived by Calc from eight component acids; see the N-3 block there for the exact
        /// inputs.
        /// </summary>
        public double N3 { get; set; }
        /// <summary>
        /// Nullable because Calc leaves the N6 to N3 ratio null when N3 is zero instead of dividing
        /// by it.
        /// </summary>
        public double? N6N3 { get; set; }

        public FoodIngredientFatty() { }

        /// <summary>
        /// Copies each property one by one, so a property added to the class must also be added
        /// here or copies keep its default value.
        /// </summary>
        public FoodIngredientFatty(FoodIngredientFatty tmp)
        {
            this.FoodId = tmp.FoodId;
            this.FoodNumber = tmp.FoodNumber;
            this.ButyricAcid = tmp.ButyricAcid;
            this.HexanoicAcid = tmp.HexanoicAcid;
            this.OctanoicAcid = tmp.OctanoicAcid;
            this.DecanoicAcid = tmp.DecanoicAcid;
            this.DecenoicAcid = tmp.DecenoicAcid;
            this.LauricAcid = tmp.LauricAcid;
            this.MyristicAcid = tmp.MyristicAcid;
            this.MyristoleicAcid = tmp.MyristoleicAcid;
            this.PentaDecanoicAcid = tmp.PentaDecanoicAcid;
            this.Ant150 = tmp.Ant150;
            this.PentaDecenoicAcid = tmp.PentaDecenoicAcid;
            this.PalmiticAcid = tmp.PalmiticAcid;
            this.Iso160 = tmp.Iso160;
            this.PalmetoleicAcid = tmp.PalmetoleicAcid;
            this.Hexadecatrienoicacid = tmp.Hexadecatrienoicacid;
            this.HeptadecanoicAcid = tmp.HeptadecanoicAcid;
            this.Ant170 = tmp.Ant170;
            this.HeptadecenoicAcid = tmp.HeptadecenoicAcid;
            this.StearicAcid = tmp.StearicAcid;
            this.OleicAcid = tmp.OleicAcid;
            this.LinoleicAcid = tmp.LinoleicAcid;
            this.Linolenicacid = tmp.Linolenicacid;
            this.ylinolenicAcid = tmp.ylinolenicAcid;
            this.OctadecatetraenoicAcid = tmp.OctadecatetraenoicAcid;
            this.ArachicAcid = tmp.ArachicAcid;
            this.IcosenoicAcid = tmp.IcosenoicAcid;
            this.IcosadienoicAcid = tmp.IcosadienoicAcid;
            this.IcosatrienoicAcid = tmp.IcosatrienoicAcid;
            this.IcosatrienoicAcidn3 = tmp.IcosatrienoicAcidn3;
            this.IcosatetraenoicAcid = tmp.IcosatetraenoicAcid;
            this.ArachidonicAcid = tmp.ArachidonicAcid;
            this.IcosapentaenoicAcid = tmp.IcosapentaenoicAcid;
            this.BehenicAcid = tmp.BehenicAcid;
            this.DocosenoicAcid = tmp.DocosenoicAcid;
            this.DocosadienoicAcid = tmp.DocosadienoicAcid;
            this.DocosapentaenoicAcidn3 = tmp.DocosapentaenoicAcidn3;
            this.DocosapentaenoicAcidn6 = tmp.DocosapentaenoicAcidn6;
            this.DocosahexaenoicAcid = tmp.DocosahexaenoicAcid;
            this.LignocericAcid = tmp.LignocericAcid;
            this.TetracosenoicAcid = tmp.TetracosenoicAcid;
            this.HeptanoicAcid = tmp.HeptanoicAcid;
            this.TridecanoicAcid = tmp.TridecanoicAcid;
            this.HexadecadienoicAcid = tmp.HexadecadienoicAcid;
            this.HexadecatetraenoicAcid = tmp.HexadecatetraenoicAcid;
            this.HenicosapentaenoicAcidn3 = tmp.HenicosapentaenoicAcidn3;
            this.DocosatetraenoicAcid = tmp.DocosatetraenoicAcid;
            this.N3polyvalent = tmp.N3polyvalent;
            this.N6polyvalent = tmp.N6polyvalent;
            this.Water = tmp.Water;
            this.Triacylglycerol = tmp.Triacylglycerol;
            this.Shisubakusen = tmp.Shisubakusen;
            this.F18D1Total = tmp.F18D1Total;
            this.Octadecatrienoate = tmp.Octadecatrienoate;
            this.Heputadekajien = tmp.Heputadekajien;
            this.Octadecadienoic = tmp.Octadecadienoic;
            this.UnidentifiedFatty = tmp.UnidentifiedFatty;
            this.FattyTotal = tmp.FattyTotal;
            this.FattyAcidMonobalency = tmp.FattyAcidMonobalency;
            this.FattyAcidSaturation = tmp.FattyAcidSaturation;
            this.FattyAcidPolyvalence = tmp.FattyAcidPolyvalence;
            this.FattyAcidtotall = tmp.FattyAcidtotall;
            this.N6 = tmp.N6;
            this.N3 = tmp.N3;
            this.N6N3 = tmp.N6N3;
        }

        /// <summary>
        /// Looks up the public property whose name exactly matches itemCode and returns its current
        /// value boxed as an object, for example a double, or null for an unset N6N3; a name that
        /// matches no property leaves propertyInfo null, and the next line then throws.
        /// </summary>
        public object GetValue(string itemCode)
        {
            var propertyInfo = typeof(FoodIngredientFatty).GetProperty(itemCode);
            return propertyInfo.GetValue(this);
        }

        public void SetValue(string itemCode, object value)
        {
            var propertyInfo = typeof(FoodIngredientFatty).GetProperty(itemCode);

            if (value == null)
            {
                propertyInfo.SetValue(this, value);
            }
            else
            {
                propertyInfo.SetValue(this, Convert.ToDouble(value));
            }
        }

        /// <summary>
        /// An empty itemCode, the default, matches every block and recomputes all derived values;
        /// any other code runs only the blocks whose input list contains it. For example,
        /// "LinoleicAcid" recomputes N6 and then the ratio, using the stored N3, and returns ["N6",
        /// "N6N3"]. A code that appears in no list, such as "Water", changes nothing and returns an
        /// empty list.
        /// </summary>
        public List<string> Calc(string itemCode = "")
        {
            var list = new List<string>();

            // Runs for the empty code or one of the three class totals; for example 2.0 + 1.5 +
            // 0.5 gives FattyAcidtotall 4.0.
            if (Array.IndexOf(new string[] { "", nameof(FattyAcidSaturation), nameof(FattyAcidMonobalency), nameof(FattyAcidPolyvalence) }, itemCode) >= 0)
            {
                //脂肪酸総量
                this.FattyAcidtotall = this.FattyAcidSaturation + this.FattyAcidMonobalency + this.FattyAcidPolyvalence;

                list.Add(nameof(this.FattyAcidtotall));
            }

            // Set by either the N-6 or the N-3 block, so the ratio is recomputed once after both
            // sums are current, and is not recomputed when only the fatty-acid total changed.
            var isNeedCalcN6N3 = false;

            //N-6(g)
            if (Array.IndexOf(new string[] { "", nameof(LinoleicAcid), nameof(ylinolenicAcid), nameof(IcosadienoicAcid), nameof(IcosatrienoicAcid), nameof(ArachidonicAcid), nameof(DocosatetraenoicAcid), nameof(DocosapentaenoicAcidn6) }, itemCode) >= 0)
            {
                isNeedCalcN6N3 = true;
                // Sums linoleic, gamma-linolenic, icosadienoic, icosatrienoic, arachidonic,
                // docosatetraenoic and n-6 docosapentaenoic acid; the input list above must name
                // the same properties, or an edit to a missing one would not refresh N6.
                this.N6 = this.LinoleicAcid + this.ylinolenicAcid + this.IcosadienoicAcid + this.IcosatrienoicAcid + this.ArachidonicAcid + this.DocosatetraenoicAcid + this.DocosapentaenoicAcidn6;

                list.Add(nameof(this.N6));
            }

            //N-3(g)
            if (Array.IndexOf(new string[] { "", nameof(this.Linolenicacid), nameof(this.OctadecatetraenoicAcid), nameof(this.IcosatetraenoicAcid), nameof(this.IcosapentaenoicAcid), nameof(this.IcosatrienoicAcidn3), nameof(this.HenicosapentaenoicAcidn3), nameof(this.DocosapentaenoicAcidn3), nameof(this.DocosahexaenoicAcid) }, itemCode) >= 0)
            {
                isNeedCalcN6N3 = true;
                // Sums linolenic, octadecatetraenoic, icosatetraenoic, icosapentaenoic, n-3
                // icosatrienoic, n-3 henicosapentaenoic, n-3 docosapentaenoic and docosahexaenoic
                // acid; the input list above must stay in step with this sum.
                this.N3 = this.Linolenicacid + this.OctadecatetraenoicAcid + this.IcosatetraenoicAcid + this.IcosapentaenoicAcid + this.IcosatrienoicAcidn3 + this.HenicosapentaenoicAcidn3 + this.DocosapentaenoicAcidn3 + this.DocosahexaenoicAcid;

                list.Add(nameof(this.N3));
            }

            if (isNeedCalcN6N3)
            {
                // The zero test is delegated to MathService.IsZero rather than an exact
                // comparison; when it holds the ratio becomes null, otherwise for example N6 3.0
                // over N3 1.5 gives 2.0.
                if (MathService.IsZero(N3))
                    this.N6N3 = null;
                else
                    this.N6N3 = N6 / N3;

                list.Add(nameof(this.N6N3));
            }

            // Names are added in computation order: FattyAcidtotall, N6, N3 and N6N3, each only if
            // its block ran.
            return list;
        }
    }
}
