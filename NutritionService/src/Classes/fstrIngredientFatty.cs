/*
 * One default string per lipid field. Moisture, Fat, Triacylglycerol and several aggregate fields
 * start as "0.0" or "0.00". Most individual fatty-acid fields start as "". The two zero formats
 * differ only in decimal places, so "0.00" fields carry two decimals. Fields declared after
 * N6polyvalent follow the same pattern: Triacylglycerol is "0.0" and the rest are "".
 */
namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName: fstrIngredientFatty
	///脂質アクセスで使用する文字列
	/// </summary>
	/// <remarks></remarks>

	public class fstrIngredientFatty
	{
		//脂質系
		public string Moisture = "0.0";
		public string Fat = "0.0";
		/// <summary>
		/// FattyTotal and FattyAcidMonobalency start with two decimals, unlike Moisture and Fat.
		/// </summary>
		public string FattyTotal = "0.00";
		public string FattyAcidMonobalency = "0.00";
		/// <summary>
		/// Individual fatty-acid fields start empty rather than as a zero string.
		/// </summary>
		public string ButyricAcid = "";
		public string HexanoicAcid = "";
		public string HeptanoicAcid = "";
		public string OctanoicAcid = "";
		public string DecanoicAcid = "";
		public string LauricAcid = "";
		public string TridecanoicAcid = "";
		public string MyristicAcid = "";
		public string PentaDecanoicAcid = "";
		public string Ant150 = "";
		public string PalmiticAcid = "";
		public string Iso160 = "";
		public string HeptadecanoicAcid = "";
		public string Ant170 = "";
		public string StearicAcid = "";
		public string ArachicAcid = "";
		public string BehenicAcid = "";
		public string LignocericAcid = "";
		public string DecenoicAcid = "";
		public string MyristoleicAcid = "";
		public string PentaDecenoicAcid = "";
		public string PalmetoleicAcid = "";
		public string HeptadecenoicAcid = "";
		/// <summary>
		/// These four short-named fields start as zero strings: three with one decimal and ps with
		/// two.
		/// </summary>
		public string s = "0.0";
		public string m = "0.0";
		public string p = "0.0";
		public string ps = "0.00";
		/// <summary>
		/// FattyAcidSaturation and FattyAcidPolyvalence use the same two-decimal zero as
		/// FattyAcidMonobalency.
		/// </summary>
		public string FattyAcidSaturation = "0.00";
		public string FattyAcidPolyvalence = "0.00";
		public string OleicAcid = "";
		public string IcosenoicAcid = "";
		public string DocosenoicAcid = "";
		public string TetracosenoicAcid = "";
		public string HexadecadienoicAcid = "";
		public string Hexadecatrienoicacid = "";
		public string HexadecatetraenoicAcid = "";
		public string LinoleicAcid = "";
		public string Linolenicacid = "";
		public string ylinolenicAcid = "";
		public string OctadecatetraenoicAcid = "";
		public string IcosadienoicAcid = "";
		public string IcosatrienoicAcidn6 = "";
		public string IcosatrienoicAcidn3 = "";
		public string IcosatetraenoicAcid = "";
		public string ArachidonicAcid = "";
		public string IcosapentaenoicAcid = "";
		public string HenicosapentaenoicAcidn3 = "";
		public string DocosadienoicAcid = "";
		public string DocosatetraenoicAcid = "";
		public string DocosapentaenoicAcidn3 = "";
		public string DocosapentaenoicAcidn6 = "";
		public string DocosahexaenoicAcid = "";
		/// <summary>
		/// n6, n3, N3polyvalent and N6polyvalent start as "0.00", while n6n3 starts as "0.0".
		/// </summary>
		public string n6 = "0.00";
		public string n3 = "0.00";
		public string n6n3 = "0.0";
		public string N3polyvalent = "0.00";
		public string N6polyvalent = "0.00";
        /// <summary>
        /// Water starts empty while Moisture starts as "0.0", so the two fields do not share a
        /// default.
        /// </summary>
        public string Water = "";
        public string Triacylglycerol = "0.0";
        /// <summary>
        /// Unlike Triacylglycerol above, these remaining fields start empty.
        /// </summary>
        public string F18D1Total = "";
        public string Octadecatrienoate = "";
        public string Shisubakusen = "";
        public string Heputadekajien = "";
        public string Octadecadienoic = "";
        public string UnidentifiedFatty = "";

    }
}
