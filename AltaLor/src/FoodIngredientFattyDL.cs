/*
 * Stores, loads, removes, scales and adds up per-food fatty-acid records, kept in one of two
 * Access-style tables chosen by a product type code. Each database method creates its own
 * MdbService, builds its SQL by string concatenation, binds values through OleDbCommand parameters
 * and runs a single statement. Exists and GetFoodIngredientFatty catch their own errors: they show
 * a message box, write a log row and return a default result. Insert, Update and Delete rethrow to
 * the caller instead. CalculateByWeight and Sum work in memory only and change the
 * FoodIngredientFatty passed to them, then call its Calc("") method.
 */
using System;
using System.Data.OleDb;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using AltaLor.Classes;
using AltaLor.Forms;

namespace AltaLor
{
	/// <summary>
	/// The instance keeps no query state between calls, because every method builds its own
	/// MdbService and command. Only the disposal bookkeeping lives on the object, so one instance
	/// can serve many calls in any order.
	/// </summary>
	internal class FoodIngredientFattyDL : IDisposable
	{
		#region "IDisposable"

		/// <summary>
		/// This is the only resource the instance owns. It is released only through an explicit
		/// Dispose call, never from the finalizer.
		/// </summary>
		private Component component = new Component();
		/// <summary>
		/// Set by the first Dispose(bool) call, whichever path made it, so any later call does
		/// nothing.
		/// </summary>
		private bool disposed = false;
		
        public FoodIngredientFattyDL() : base() { }

		/// <summary>
		/// The finalizer passes false, so the managed component is not touched during garbage
		/// collection. It only marks the object disposed.
		/// </summary>
		~FoodIngredientFattyDL()
		{
			Dispose(false);
		}

		/// <summary>
		/// An explicit dispose releases the component. SuppressFinalize then stops the finalizer
		/// from running a second, redundant Dispose(false).
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposing is true only when called from the public Dispose. The guard stops the
		/// component from being disposed twice if Dispose is called repeatedly.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this.disposed) {
				if (disposing)
					component.Dispose();
			}
			// The flag is set even on the finalizer path, where nothing was released. Either path
			// ends with the object marked disposed.
			this.disposed = true;
		}

		#endregion "IDisposable"

		/// <summary>
		/// Returns true when at least one row in the table chosen by productType has this FoodId.
		/// Duplicate rows also give true. Any failure is shown and logged, not thrown, and the
		/// method then returns false because the count stays at 0.
		/// </summary>
		public bool Exists(int productType, int foodId)
		{
			MdbService mdb = new MdbService();
			OleDbCommand cmd;
			OleDbDataReader reader;
			
			int numberOfFoods = 0;
			string tableName = "";
			// Only 8 selects the ingredient table and only 9 selects the additive table. Any other
			// value leaves tableName empty, so callers must pass one of these two codes. The same
			// mapping is repeated in every database method of this class.
			switch (productType) {
				case 8:
					
					tableName = "FoodIngredientChartFatty";
					break;

				case 9:

					tableName = "FoodAdditiveChartFatty";
					break;
			}

			string sql = "";
			// COUNT(*) always returns exactly one row, so a single Read is enough. The RECNUM
			// alias is the name read back below.
			sql += "SELECT COUNT(*) AS RECNUM";
			sql += "  FROM " + tableName;
			sql += " WHERE FoodId = @FoodId";

			try {
				// The using blocks dispose the command and the reader even when the query throws.
				// The exception then reaches the catch below.
				using( cmd = mdb.GetCommand(sql) ) {
					cmd.Parameters.AddWithValue("@FoodId", foodId);
					using( reader = cmd.ExecuteReader() ) {

						if (reader.Read()) {
							// The count is read by its alias, with 0 passed as the default
							// argument. For example, two matching rows give 2, which the return
							// then turns into true.
							numberOfFoods = DBService.GetInt("RECNUM", 0, reader);
						}

						reader.Close();
					}
				}
			} catch ( Exception ex ) {
				// The user sees the raw exception message in an error box. After that, the failure
				// is recorded through LogTblManager with code 990.
				MessageBoxEx.Show(ex.Message,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error,
									MessageBoxDefaultButton.Button1);
				// The log entry is tagged with the full class name and the current method name,
				// joined by a comma, so each row can be traced to Exists.
				LogTblManager.Save(990, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
			}

			// Any count above zero counts as present. Zero, or a count never read because of an
			// error, gives false.
			return (numberOfFoods > 0);
		}

		/// <summary>
		/// Writes one new row for the record into the table chosen by productType and returns the
		/// number of rows inserted. The provider's row count is passed back unchanged. Database
		/// errors are rethrown to the caller, unlike in Exists.
		/// </summary>
		public int Insert(int productType, FoodIngredientFatty foodIngredientFatty)
		{
			MdbService mdb = new MdbService();
			OleDbCommand cmd;

			int retVal = 0;

			string tableName = "";
			switch (productType) {
				case 8:

					tableName = "FoodIngredientChartFatty";
					break;

				case 9:

					tableName = "FoodAdditiveChartFatty";
					break;
			}

			string sql = "";
			// The column list and the VALUES list must stay the same length and in the same order.
			// The parameters added below must also follow that order, because OleDb binds
			// parameters by position, not by name.
			sql += "INSERT";
			sql += "  INTO " + tableName;
			sql += "(";
			sql += "    FoodId";
			sql += "  , FoodNumber";
			sql += "  , ButyricAcid";
			sql += "  , HexanoicAcid";
			sql += "  , OctanoicAcid";
			sql += "  , DecanoicAcid";
			sql += "  , DecenoicAcid";
			sql += "  , LauricAcid";
			sql += "  , MyristicAcid";
			sql += "  , MyristoleicAcid";
			sql += "  , PentaDecanoicAcid";
			// Column o15_0ant is filled from property Ant150. Likewise o16_0iso comes from Iso160
			// and o17_0ant from Ant170, so the column names and property names differ here.
			sql += "  , o15_0ant";
			sql += "  , PentaDecenoicAcid";
			sql += "  , PalmiticAcid";
			sql += "  , o16_0iso";
			sql += "  , PalmetoleicAcid";
			sql += "  , Hexadecatrienoicacid";
			sql += "  , HeptadecanoicAcid";
			sql += "  , o17_0ant";
			sql += "  , HeptadecenoicAcid";
			sql += "  , StearicAcid";
			sql += "  , OleicAcid";
			sql += "  , LinoleicAcid";
			sql += "  , LinolenicAcid";
			sql += "  , GammaLinolenicAcid";
			sql += "  , OctadecatetraenoicAcid";
			sql += "  , ArachicAcid";
			sql += "  , IcosenoicAcid";
			sql += "  , IcosadienoicAcid";
			sql += "  , IcosatrienoicAcid";
			sql += "  , IcosatrienoicAcidn3";
			sql += "  , IcosatetraenoicAcid";
			sql += "  , ArachidonicAcid";
			sql += "  , IcosapentaenoicAcid";
			sql += "  , BehenicAcid";
			sql += "  , DocosenoicAcid";
			sql += "  , DocosadienoicAcid";
			sql += "  , DocosapentaenoicAcidN3";
			sql += "  , DocosapentaenoicAcidN6";
			sql += "  , DocosahexaenoicAcid";
			sql += "  , LignocericAcid";
			sql += "  , TetracosenoicAcid";
			sql += "  , HeptanoicAcid";
			sql += "  , TridecanoicAcid";
			sql += "  , HexadecadienoicAcid";
			sql += "  , HexadecatetraenoicAcid";
			sql += "  , HenicosapentaenoicAcidN3";
			sql += "  , DocosatetraenoicAcid";
			sql += "  , n3Polyvalent";
			sql += "  , n6Polyvalent";
			sql += "  , Triacylglycerol";
			sql += "  , F18D1Total";

			// SysVaccenicAcid is filled from property Shisubakusen, as the parameter list below
			// shows.
			sql += "  , SysVaccenicAcid";
			sql += "  , Octadecatrienoate";
			sql += "  , Heputadekajien";
			sql += "  , Octadecadienoic";
			sql += "  , UnidentifiedFatty";

			sql += "  , FattyTotal";
			sql += "  , FattyAcidSaturation";
			sql += "  , FattyAcidMonobalency";
			sql += "  , FattyAcidPolyvalence";
			
			// Only AddDate and AddUser are set on insert. UpdateDate and UpdateUser are written
			// only by Update.
			sql += "  , AddDate";
			sql += "  , AddUser";
			sql += ")";
			sql += "VALUES";
			sql += "(";
			sql += "    @FoodId";
			sql += "  , @FoodNumber";
			sql += "  , @ButyricAcid";
			sql += "  , @HexanoicAcid";
			sql += "  , @OctanoicAcid";
			sql += "  , @DecanoicAcid";
			sql += "  , @DecenoicAcid";
			sql += "  , @LauricAcid";
			sql += "  , @MyristicAcid";
			sql += "  , @MyristoleicAcid";
			sql += "  , @PentaDecanoicAcid";
			sql += "  , @o15_0ant";
			sql += "  , @PentaDecenoicAcid";
			sql += "  , @PalmiticAcid";
			sql += "  , @o16_0iso";
			sql += "  , @PalmetoleicAcid";
			sql += "  , @Hexadecatrienoicacid";
			sql += "  , @HeptadecanoicAcid";
			sql += "  , @o17_0ant";
			sql += "  , @HeptadecenoicAcid";
			sql += "  , @StearicAcid";
			sql += "  , @OleicAcid";
			sql += "  , @LinoleicAcid";
			sql += "  , @LinolenicAcid";
			sql += "  , @GammaLinolenicAcid";
			sql += "  , @OctadecatetraenoicAcid";
			sql += "  , @ArachicAcid";
			sql += "  , @IcosenoicAcid";
			sql += "  , @IcosadienoicAcid";
			sql += "  , @IcosatrienoicAcid";
			sql += "  , @IcosatrienoicAcidn3";
			sql += "  , @IcosatetraenoicAcid";
			sql += "  , @ArachidonicAcid";
			sql += "  , @IcosapentaenoicAcid";
			sql += "  , @BehenicAcid";
			sql += "  , @DocosenoicAcid";
			sql += "  , @DocosadienoicAcid";
			sql += "  , @DocosapentaenoicAcidN3";
			sql += "  , @DocosapentaenoicAcidN6";
			sql += "  , @DocosahexaenoicAcid";
			sql += "  , @LignocericAcid";
			sql += "  , @TetracosenoicAcid";
			sql += "  , @HeptanoicAcid";
			sql += "  , @TridecanoicAcid";
			sql += "  , @HexadecadienoicAcid";
			sql += "  , @HexadecatetraenoicAcid";
			sql += "  , @HenicosapentaenoicAcidN3";
			sql += "  , @DocosatetraenoicAcid";
			sql += "  , @n3Polyvalent";
			sql += "  , @n6Polyvalent";
			sql += "  , @Triacylglycerol";
			sql += "  , @F18D1Total";

			sql += "  , @SysVaccenicAcid";
			sql += "  , @Octadecatrienoate";
			sql += "  , @Heputadekajien";
			sql += "  , @Octadecadienoic";
			sql += "  , @UnidentifiedFatty";
			
			sql += "  , @FattyTotal";
			sql += "  , @FattyAcidSaturation";
			sql += "  , @FattyAcidMonobalency";
			sql += "  , @FattyAcidPolyvalence";

			sql += "  , @AddDate";
			sql += "  , @AddUser";
			sql += ") ";

			try {
				using( cmd = mdb.GetCommand(sql) ) {
					
					// Parameters are added in exactly the column order above. Adding one out of
					// place would shift every later value into the wrong column, because binding
					// is positional.
					cmd.Parameters.AddWithValue("@FoodId", foodIngredientFatty.FoodId);
					cmd.Parameters.AddWithValue("@FoodNumber", foodIngredientFatty.FoodNumber);
					cmd.Parameters.AddWithValue("@ButyricAcid", foodIngredientFatty.ButyricAcid);
					cmd.Parameters.AddWithValue("@HexanoicAcid", foodIngredientFatty.HexanoicAcid);
					cmd.Parameters.AddWithValue("@OctanoicAcid", foodIngredientFatty.OctanoicAcid);
					cmd.Parameters.AddWithValue("@DecanoicAcid", foodIngredientFatty.DecanoicAcid);
					cmd.Parameters.AddWithValue("@DecenoicAcid", foodIngredientFatty.DecenoicAcid);
					cmd.Parameters.AddWithValue("@LauricAcid", foodIngredientFatty.LauricAcid);
					cmd.Parameters.AddWithValue("@MyristicAcid", foodIngredientFatty.MyristicAcid);
					cmd.Parameters.AddWithValue("@MyristoleicAcid", foodIngredientFatty.MyristoleicAcid);
					cmd.Parameters.AddWithValue("@PentaDecanoicAcid", foodIngredientFatty.PentaDecanoicAcid);
					// The property names differ from the column names here. Ant150 goes to
					// o15_0ant, Iso160 to o16_0iso and Ant170 to o17_0ant.
					cmd.Parameters.AddWithValue("@o15_0ant", foodIngredientFatty.Ant150);
					cmd.Parameters.AddWithValue("@PentaDecenoicAcid", foodIngredientFatty.PentaDecenoicAcid);
					cmd.Parameters.AddWithValue("@PalmiticAcid", foodIngredientFatty.PalmiticAcid);
					cmd.Parameters.AddWithValue("@o16_0iso", foodIngredientFatty.Iso160);
					cmd.Parameters.AddWithValue("@PalmetoleicAcid", foodIngredientFatty.PalmetoleicAcid);
					cmd.Parameters.AddWithValue("@Hexadecatrienoicacid", foodIngredientFatty.Hexadecatrienoicacid);
					cmd.Parameters.AddWithValue("@HeptadecanoicAcid", foodIngredientFatty.HeptadecanoicAcid);
					cmd.Parameters.AddWithValue("@o17_0ant", foodIngredientFatty.Ant170);
					cmd.Parameters.AddWithValue("@HeptadecenoicAcid", foodIngredientFatty.HeptadecenoicAcid);
					cmd.Parameters.AddWithValue("@StearicAcid", foodIngredientFatty.StearicAcid);
					cmd.Parameters.AddWithValue("@OleicAcid", foodIngredientFatty.OleicAcid);
					cmd.Parameters.AddWithValue("@LinoleicAcid", foodIngredientFatty.LinoleicAcid);
					// Linolenicacid goes to column LinolenicAcid and ylinolenicAcid goes to
					// GammaLinolenicAcid. The property names are used exactly as they stand.
					cmd.Parameters.AddWithValue("@LinolenicAcid", foodIngredientFatty.Linolenicacid);
					cmd.Parameters.AddWithValue("@GammaLinolenicAcid", foodIngredientFatty.ylinolenicAcid);
					cmd.Parameters.AddWithValue("@OctadecatetraenoicAcid", foodIngredientFatty.OctadecatetraenoicAcid);
					cmd.Parameters.AddWithValue("@ArachicAcid", foodIngredientFatty.ArachicAcid);
					cmd.Parameters.AddWithValue("@IcosenoicAcid", foodIngredientFatty.IcosenoicAcid);
					cmd.Parameters.AddWithValue("@IcosadienoicAcid", foodIngredientFatty.IcosadienoicAcid);
					cmd.Parameters.AddWithValue("@IcosatrienoicAcid", foodIngredientFatty.IcosatrienoicAcid);
					cmd.Parameters.AddWithValue("@IcosatrienoicAcidn3", foodIngredientFatty.IcosatrienoicAcidn3);
					cmd.Parameters.AddWithValue("@IcosatetraenoicAcid", foodIngredientFatty.IcosatetraenoicAcid);
					cmd.Parameters.AddWithValue("@ArachidonicAcid", foodIngredientFatty.ArachidonicAcid);
					cmd.Parameters.AddWithValue("@IcosapentaenoicAcid", foodIngredientFatty.IcosapentaenoicAcid);
					cmd.Parameters.AddWithValue("@BehenicAcid", foodIngredientFatty.BehenicAcid);
					cmd.Parameters.AddWithValue("@DocosenoicAcid", foodIngredientFatty.DocosenoicAcid);
					cmd.Parameters.AddWithValue("@DocosadienoicAcid", foodIngredientFatty.DocosadienoicAcid);
					cmd.Parameters.AddWithValue("@DocosapentaenoicAcidN3", foodIngredientFatty.DocosapentaenoicAcidn3);
					cmd.Parameters.AddWithValue("@DocosapentaenoicAcidN6", foodIngredientFatty.DocosapentaenoicAcidn6);
					cmd.Parameters.AddWithValue("@DocosahexaenoicAcid", foodIngredientFatty.DocosahexaenoicAcid);
					cmd.Parameters.AddWithValue("@LignocericAcid", foodIngredientFatty.LignocericAcid);
					cmd.Parameters.AddWithValue("@TetracosenoicAcid", foodIngredientFatty.TetracosenoicAcid);
					cmd.Parameters.AddWithValue("@HeptanoicAcid", foodIngredientFatty.HeptanoicAcid);
					cmd.Parameters.AddWithValue("@TridecanoicAcid", foodIngredientFatty.TridecanoicAcid);
					cmd.Parameters.AddWithValue("@HexadecadienoicAcid", foodIngredientFatty.HexadecadienoicAcid);
					cmd.Parameters.AddWithValue("@HexadecatetraenoicAcid", foodIngredientFatty.HexadecatetraenoicAcid);
					cmd.Parameters.AddWithValue("@HenicosapentaenoicAcidN3", foodIngredientFatty.HenicosapentaenoicAcidn3);
					cmd.Parameters.AddWithValue("@DocosatetraenoicAcid", foodIngredientFatty.DocosatetraenoicAcid);
					cmd.Parameters.AddWithValue("@n3Polyvalent", foodIngredientFatty.N3polyvalent);
					cmd.Parameters.AddWithValue("@n6Polyvalent", foodIngredientFatty.N6polyvalent);
					cmd.Parameters.AddWithValue("@Triacylglycerol", foodIngredientFatty.Triacylglycerol);
					cmd.Parameters.AddWithValue("@F18D1Total", foodIngredientFatty.F18D1Total);

					// Property Shisubakusen supplies the SysVaccenicAcid column.
					// GetFoodIngredientFatty reads it back into the same property.
					cmd.Parameters.AddWithValue("@SysVaccenicAcid", foodIngredientFatty.Shisubakusen);
					cmd.Parameters.AddWithValue("@Octadecatrienoate", foodIngredientFatty.Octadecatrienoate);
					cmd.Parameters.AddWithValue("@Heputadekajien", foodIngredientFatty.Heputadekajien);
					cmd.Parameters.AddWithValue("@Octadecadienoic", foodIngredientFatty.Octadecadienoic);
					cmd.Parameters.AddWithValue("@UnidentifiedFatty", foodIngredientFatty.UnidentifiedFatty);

					cmd.Parameters.AddWithValue("@FattyTotal", foodIngredientFatty.FattyTotal);
					cmd.Parameters.AddWithValue("@FattyAcidSaturation", foodIngredientFatty.FattyAcidSaturation);
					cmd.Parameters.AddWithValue("@FattyAcidMonobalency", foodIngredientFatty.FattyAcidMonobalency);
					cmd.Parameters.AddWithValue("@FattyAcidPolyvalence", foodIngredientFatty.FattyAcidPolyvalence);

					// The insert time is taken from the local clock when the command is built. It
					// is passed through Extensions.Truncate before binding.
					cmd.Parameters.AddWithValue("@AddDate", Extensions.Truncate(DateTime.Now));
					// The current user id from NMService is stored as the row's creator.
					cmd.Parameters.AddWithValue("@AddUser", NMService.isUserId);

					// ExecuteNonQuery returns the affected row count, which is 1 for a normal
					// single-row insert.
					retVal = cmd.ExecuteNonQuery();
				}
			} catch {
				// The exception is rethrown unchanged with its original stack trace. Unlike
				// Exists, nothing is shown or logged here.
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Overwrites every fatty-acid column, plus the update stamp, on each row whose FoodId
		/// matches the record's FoodId. It returns the number of rows changed, which is 0 when no
		/// row matches. FoodId itself is never changed, and no row is inserted.
		/// </summary>
		public int Update(int productType, FoodIngredientFatty foodIngredientFatty)
		{
			MdbService mdb = new MdbService();
			OleDbCommand cmd;

			int retVal = 0;

			string tableName = "";
			switch (productType) {
				case 8:

					tableName = "FoodIngredientChartFatty";
					break;

				case 9:

					tableName = "FoodAdditiveChartFatty";
					break;
			}

			string sql = "";
			// The SET list covers the same data columns as Insert, except FoodId. That column is
			// used only in the WHERE clause.
			sql += "UPDATE " + tableName;
			sql += "   SET FoodNumber               = @FoodNumber";
			sql += "     , ButyricAcid              = @ButyricAcid";
			sql += "     , HexanoicAcid             = @HexanoicAcid";
			sql += "     , OctanoicAcid             = @OctanoicAcid";
			sql += "     , DecanoicAcid             = @DecanoicAcid";
			sql += "     , DecenoicAcid             = @DecenoicAcid";
			sql += "     , LauricAcid               = @LauricAcid";
			sql += "     , MyristicAcid             = @MyristicAcid";
			sql += "     , MyristoleicAcid          = @MyristoleicAcid";
			sql += "     , PentaDecanoicAcid        = @PentaDecanoicAcid";
			sql += "     , o15_0ant                 = @o15_0ant";
			sql += "     , PentaDecenoicAcid        = @PentaDecenoicAcid";
			sql += "     , PalmiticAcid             = @PalmiticAcid";
			sql += "     , o16_0iso                 = @o16_0iso";
			sql += "     , PalmetoleicAcid          = @PalmetoleicAcid";
			sql += "     , Hexadecatrienoicacid     = @Hexadecatrienoicacid";
			sql += "     , HeptadecanoicAcid        = @HeptadecanoicAcid";
			sql += "     , o17_0ant                 = @o17_0ant";
			sql += "     , HeptadecenoicAcid        = @HeptadecenoicAcid";
			sql += "     , StearicAcid              = @StearicAcid";
			sql += "     , OleicAcid                = @OleicAcid";
			sql += "     , LinoleicAcid             = @LinoleicAcid";
			sql += "     , LinolenicAcid            = @LinolenicAcid";
			sql += "     , GammaLinolenicAcid       = @GammaLinolenicAcid";
			sql += "     , OctadecatetraenoicAcid   = @OctadecatetraenoicAcid";
			sql += "     , ArachicAcid              = @ArachicAcid";
			sql += "     , IcosenoicAcid            = @IcosenoicAcid";
			sql += "     , IcosadienoicAcid         = @IcosadienoicAcid";
			sql += "     , IcosatrienoicAcid        = @IcosatrienoicAcid";
			sql += "     , IcosatrienoicAcidn3      = @IcosatrienoicAcidn3";
			sql += "     , IcosatetraenoicAcid      = @IcosatetraenoicAcid";
			sql += "     , ArachidonicAcid          = @ArachidonicAcid";
			sql += "     , IcosapentaenoicAcid      = @IcosapentaenoicAcid";
			sql += "     , BehenicAcid              = @BehenicAcid";
			sql += "     , DocosenoicAcid           = @DocosenoicAcid";
			sql += "     , DocosadienoicAcid        = @DocosadienoicAcid";
			sql += "     , DocosapentaenoicAcidN3   = @DocosapentaenoicAcidN3";
			sql += "     , DocosapentaenoicAcidN6   = @DocosapentaenoicAcidN6";
			sql += "     , DocosahexaenoicAcid      = @DocosahexaenoicAcid";
			sql += "     , LignocericAcid           = @LignocericAcid";
			sql += "     , TetracosenoicAcid        = @TetracosenoicAcid";
			sql += "     , HeptanoicAcid            = @HeptanoicAcid";
			sql += "     , TridecanoicAcid          = @TridecanoicAcid";
			sql += "     , HexadecadienoicAcid      = @HexadecadienoicAcid";
			sql += "     , HexadecatetraenoicAcid   = @HexadecatetraenoicAcid";
			sql += "     , HenicosapentaenoicAcidN3 = @HenicosapentaenoicAcidN3";
			sql += "     , DocosatetraenoicAcid     = @DocosatetraenoicAcid";
			sql += "     , n3Polyvalent             = @n3Polyvalent";
			sql += "     , n6Polyvalent             = @n6Polyvalent";
			sql += "     , Triacylglycerol          = @Triacylglycerol";
			sql += "     , F18D1Total               = @F18D1Total";
			sql += "     , SysVaccenicAcid          = @SysVaccenicAcid";
			sql += "     , Octadecatrienoate        = @Octadecatrienoate";
			sql += "     , Heputadekajien           = @Heputadekajien";
			sql += "     , Octadecadienoic          = @Octadecadienoic";
			sql += "     , UnidentifiedFatty        = @UnidentifiedFatty";
			sql += "     , FattyTotal        \t    = @FattyTotal";
			sql += "     , FattyAcidSaturation      = @FattyAcidSaturation";
			sql += "     , FattyAcidMonobalency     = @FattyAcidMonobalency";
			sql += "     , FattyAcidPolyvalence     = @FattyAcidPolyvalence";
			sql += "     , UpdateDate               = @UpdateDate";
			sql += "     , UpdateUser               = @UpdateUser";
			// @FoodId appears last in the statement, so its parameter must also be added last for
			// the positional binding to line up.
			sql += " WHERE FoodId                   = @FoodId";

			try {
				using( cmd = mdb.GetCommand(sql) ) {
					// Parameters follow the order of the SET list exactly. Reordering either list
					// without the other puts values into the wrong columns.
					cmd.Parameters.AddWithValue("@FoodNumber", foodIngredientFatty.FoodNumber);
					cmd.Parameters.AddWithValue("@ButyricAcid", foodIngredientFatty.ButyricAcid);
					cmd.Parameters.AddWithValue("@HexanoicAcid", foodIngredientFatty.HexanoicAcid);
					cmd.Parameters.AddWithValue("@OctanoicAcid", foodIngredientFatty.OctanoicAcid);
					cmd.Parameters.AddWithValue("@DecanoicAcid", foodIngredientFatty.DecanoicAcid);
					cmd.Parameters.AddWithValue("@DecenoicAcid", foodIngredientFatty.DecenoicAcid);
					cmd.Parameters.AddWithValue("@LauricAcid", foodIngredientFatty.LauricAcid);
					cmd.Parameters.AddWithValue("@MyristicAcid", foodIngredientFatty.MyristicAcid);
					cmd.Parameters.AddWithValue("@MyristoleicAcid", foodIngredientFatty.MyristoleicAcid);
					cmd.Parameters.AddWithValue("@PentaDecanoicAcid", foodIngredientFatty.PentaDecanoicAcid);
					// Ant150, Iso160 and Ant170 map to o15_0ant, o16_0iso and o17_0ant here, the
					// same as in Insert.
					cmd.Parameters.AddWithValue("@o15_0ant", foodIngredientFatty.Ant150);
					cmd.Parameters.AddWithValue("@PentaDecenoicAcid", foodIngredientFatty.PentaDecenoicAcid);
					cmd.Parameters.AddWithValue("@PalmiticAcid", foodIngredientFatty.PalmiticAcid);
					cmd.Parameters.AddWithValue("@o16_0iso", foodIngredientFatty.Iso160);
					cmd.Parameters.AddWithValue("@PalmetoleicAcid", foodIngredientFatty.PalmetoleicAcid);
					cmd.Parameters.AddWithValue("@Hexadecatrienoicacid", foodIngredientFatty.Hexadecatrienoicacid);
					cmd.Parameters.AddWithValue("@HeptadecanoicAcid", foodIngredientFatty.HeptadecanoicAcid);
					cmd.Parameters.AddWithValue("@o17_0ant", foodIngredientFatty.Ant170);
					cmd.Parameters.AddWithValue("@HeptadecenoicAcid", foodIngredientFatty.HeptadecenoicAcid);
					cmd.Parameters.AddWithValue("@StearicAcid", foodIngredientFatty.StearicAcid);
					cmd.Parameters.AddWithValue("@OleicAcid", foodIngredientFatty.OleicAcid);
					cmd.Parameters.AddWithValue("@LinoleicAcid", foodIngredientFatty.LinoleicAcid);
					cmd.Parameters.AddWithValue("@LinolenicAcid", foodIngredientFatty.Linolenicacid);
					cmd.Parameters.AddWithValue("@GammaLinolenicAcid", foodIngredientFatty.ylinolenicAcid);
					cmd.Parameters.AddWithValue("@OctadecatetraenoicAcid", foodIngredientFatty.OctadecatetraenoicAcid);
					cmd.Parameters.AddWithValue("@ArachicAcid", foodIngredientFatty.ArachicAcid);
					cmd.Parameters.AddWithValue("@IcosenoicAcid", foodIngredientFatty.IcosenoicAcid);
					cmd.Parameters.AddWithValue("@IcosadienoicAcid", foodIngredientFatty.IcosadienoicAcid);
					cmd.Parameters.AddWithValue("@IcosatrienoicAcid", foodIngredientFatty.IcosatrienoicAcid);
					cmd.Parameters.AddWithValue("@IcosatrienoicAcidn3", foodIngredientFatty.IcosatrienoicAcidn3);
					cmd.Parameters.AddWithValue("@IcosatetraenoicAcid", foodIngredientFatty.IcosatetraenoicAcid);
					cmd.Parameters.AddWithValue("@ArachidonicAcid", foodIngredientFatty.ArachidonicAcid);
					cmd.Parameters.AddWithValue("@IcosapentaenoicAcid", foodIngredientFatty.IcosapentaenoicAcid);
					cmd.Parameters.AddWithValue("@BehenicAcid", foodIngredientFatty.BehenicAcid);
					cmd.Parameters.AddWithValue("@DocosenoicAcid", foodIngredientFatty.DocosenoicAcid);
					cmd.Parameters.AddWithValue("@DocosadienoicAcid", foodIngredientFatty.DocosadienoicAcid);
					cmd.Parameters.AddWithValue("@DocosapentaenoicAcidN3", foodIngredientFatty.DocosapentaenoicAcidn3);
					cmd.Parameters.AddWithValue("@DocosapentaenoicAcidN6", foodIngredientFatty.DocosapentaenoicAcidn6);
					cmd.Parameters.AddWithValue("@DocosahexaenoicAcid", foodIngredientFatty.DocosahexaenoicAcid);
					cmd.Parameters.AddWithValue("@LignocericAcid", foodIngredientFatty.LignocericAcid);
					cmd.Parameters.AddWithValue("@TetracosenoicAcid", foodIngredientFatty.TetracosenoicAcid);
					cmd.Parameters.AddWithValue("@HeptanoicAcid", foodIngredientFatty.HeptanoicAcid);
					cmd.Parameters.AddWithValue("@TridecanoicAcid", foodIngredientFatty.TridecanoicAcid);
					cmd.Parameters.AddWithValue("@HexadecadienoicAcid", foodIngredientFatty.HexadecadienoicAcid);
					cmd.Parameters.AddWithValue("@HexadecatetraenoicAcid", foodIngredientFatty.HexadecatetraenoicAcid);
					cmd.Parameters.AddWithValue("@HenicosapentaenoicAcidN3", foodIngredientFatty.HenicosapentaenoicAcidn3);
					cmd.Parameters.AddWithValue("@DocosatetraenoicAcid", foodIngredientFatty.DocosatetraenoicAcid);
					cmd.Parameters.AddWithValue("@n3Polyvalent", foodIngredientFatty.N3polyvalent);
					cmd.Parameters.AddWithValue("@n6Polyvalent", foodIngredientFatty.N6polyvalent);
					cmd.Parameters.AddWithValue("@Triacylglycerol", foodIngredientFatty.Triacylglycerol);
					cmd.Parameters.AddWithValue("@F18D1Total", foodIngredientFatty.F18D1Total);
					// The Shisubakusen property again feeds column SysVaccenicAcid.
					cmd.Parameters.AddWithValue("@SysVaccenicAcid", foodIngredientFatty.Shisubakusen);
					cmd.Parameters.AddWithValue("@Octadecatrienoate", foodIngredientFatty.Octadecatrienoate);
					cmd.Parameters.AddWithValue("@Heputadekajien", foodIngredientFatty.Heputadekajien);
					cmd.Parameters.AddWithValue("@Octadecadienoic", foodIngredientFatty.Octadecadienoic);
					cmd.Parameters.AddWithValue("@UnidentifiedFatty", foodIngredientFatty.UnidentifiedFatty);

					cmd.Parameters.AddWithValue("@FattyTotal", foodIngredientFatty.FattyTotal);
					cmd.Parameters.AddWithValue("@FattyAcidSaturation", foodIngredientFatty.FattyAcidSaturation);
					cmd.Parameters.AddWithValue("@FattyAcidMonobalency", foodIngredientFatty.FattyAcidMonobalency);
					cmd.Parameters.AddWithValue("@FattyAcidPolyvalence", foodIngredientFatty.FattyAcidPolyvalence);

					// The update stamp uses the same time and user sources as AddDate and AddUser
					// in Insert.
					cmd.Parameters.AddWithValue("@UpdateDate", Extensions.Truncate(DateTime.Now));
					cmd.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
					
					// WHERE 条件
					cmd.Parameters.AddWithValue("@FoodId", foodIngredientFatty.FoodId);

					// The returned count lets the caller tell a missing FoodId (0) apart from a
					// successful overwrite.
					retVal = cmd.ExecuteNonQuery();
				}
			} catch {
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Removes every row with this FoodId from the table chosen by productType and returns how
		/// many were removed. A FoodId that is not present gives 0 and no error. Database errors
		/// are rethrown.
		/// </summary>
		public int Delete(int productType, int foodId)
		{
			MdbService mdb = new MdbService();
			OleDbCommand cmd;

			int retVal = 0;

			string tableName = "";
			switch (productType) {
				case 8:

					tableName = "FoodIngredientChartFatty";
					break;

				case 9:

					tableName = "FoodAdditiveChartFatty";
					break;
			}

			string sql = "";
			// With only FoodId in the WHERE clause, any duplicate rows for the same food are all
			// deleted together.
			sql += "DELETE";
			sql += "  FROM " + tableName;
			sql += " WHERE FoodId = @FoodId";

			try {
				using( cmd = mdb.GetCommand(sql) ) {
					cmd.Parameters.AddWithValue("@FoodId", foodId);

					// Zero here means nothing matched. It is not reported as a failure.
					retVal = cmd.ExecuteNonQuery();
				}
			} catch {
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Loads the first row with this FoodId into a new FoodIngredientFatty. It never returns
		/// null: with no matching row, or after an error, the caller still gets an object. That
		/// object holds whatever values it had before the failure, or the type's defaults.
		/// </summary>
		public FoodIngredientFatty GetFoodIngredientFatty(int productType, int foodId)
		{
			MdbService mdb = new MdbService();
			OleDbCommand cmd;

			OleDbDataReader reader;

			string tableName = "";
			switch (productType) {
				case 8:

					tableName = "FoodIngredientChartFatty";
					break;

				case 9:

					tableName = "FoodAdditiveChartFatty";
					break;
			}

			string sql = "";
			// SELECT * returns every column, and each one is then picked out by name below, so the
			// order of columns in the table does not matter here.
			sql += "SELECT *";
			sql += "  FROM " + tableName;
			sql += " WHERE FoodId = @FoodId";
			
			// The object is created before the query, so it can be returned whether or not a row
			// is found.
			FoodIngredientFatty foodIngredientFatty = new FoodIngredientFatty();
			try {
				using( cmd = mdb.GetCommand(sql) ) {
					cmd.Parameters.AddWithValue("@FoodId", foodId);
					using( reader = cmd.ExecuteReader() ) {

						// Only the first matching row is read. Any further rows with the same
						// FoodId are ignored.
						if (reader.Read()) {

							// store food ingredient in storage
							foodIngredientFatty.FoodId = DBService.GetInt("Foodid", 0, reader);
							// Each field is read by column name, with "" or 0 passed as the
							// default argument. Some names differ only in letter case from the
							// columns Insert writes, such as Butyricacid against ButyricAcid.
							foodIngredientFatty.FoodNumber = DBService.GetString("FoodNumber", "", reader);
							foodIngredientFatty.Triacylglycerol = DBService.GetDouble("Triacylglycerol", 0, reader);
							foodIngredientFatty.N3polyvalent = DBService.GetDouble("N3polyvalent", 0, reader);
							foodIngredientFatty.N6polyvalent = DBService.GetDouble("N6polyvalent", 0, reader);
							foodIngredientFatty.ButyricAcid = DBService.GetDouble("Butyricacid", 0, reader);
							foodIngredientFatty.HexanoicAcid = DBService.GetDouble("Hexanoicacid", 0, reader);
							foodIngredientFatty.HeptanoicAcid = DBService.GetDouble("HeptanoicAcid", 0, reader);
							foodIngredientFatty.TridecanoicAcid = DBService.GetDouble("TridecanoicAcid", 0, reader);
							foodIngredientFatty.HexadecadienoicAcid = DBService.GetDouble("HexadecadienoicAcid", 0, reader);
							foodIngredientFatty.HexadecatetraenoicAcid = DBService.GetDouble("HexadecatetraenoicAcid", 0, reader);
							foodIngredientFatty.HenicosapentaenoicAcidn3 = DBService.GetDouble("HenicosapentaenoicAcidn3", 0, reader);
							foodIngredientFatty.DocosatetraenoicAcid = DBService.GetDouble("DocosatetraenoicAcid", 0, reader);
							foodIngredientFatty.OctanoicAcid = DBService.GetDouble("Octanoicacid", 0, reader);
							foodIngredientFatty.DecanoicAcid = DBService.GetDouble("Decanoicacid", 0, reader);
							foodIngredientFatty.DecenoicAcid = DBService.GetDouble("Decenoicacid", 0, reader);
							foodIngredientFatty.LauricAcid = DBService.GetDouble("Lauricacid", 0, reader);
							foodIngredientFatty.MyristicAcid = DBService.GetDouble("Myristicacid", 0, reader);
							foodIngredientFatty.MyristoleicAcid = DBService.GetDouble("Myristoleicacid", 0, reader);
							foodIngredientFatty.PentaDecanoicAcid = DBService.GetDouble("Pentadecanoicacid", 0, reader);
							// The o15_0ant, o16_0iso and o17_0ant columns are loaded back into
							// Ant150, Iso160 and Ant170, mirroring Insert.
							foodIngredientFatty.Ant150 = DBService.GetDouble("o15_0ant", 0, reader);
							foodIngredientFatty.PentaDecenoicAcid = DBService.GetDouble("Pentadecenoicacid", 0, reader);
							foodIngredientFatty.PalmiticAcid = DBService.GetDouble("Palmiticacid", 0, reader);
							foodIngredientFatty.Iso160 = DBService.GetDouble("o16_0iso", 0, reader);
							foodIngredientFatty.PalmetoleicAcid = DBService.GetDouble("Palmetoleicacid", 0, reader);
							foodIngredientFatty.Hexadecatrienoicacid = DBService.GetDouble("Hexadecatrienoicacid", 0, reader);
							foodIngredientFatty.HeptadecanoicAcid = DBService.GetDouble("Heptadecanoicacid", 0, reader);
							foodIngredientFatty.Ant170 = DBService.GetDouble("o17_0ant", 0, reader);
							foodIngredientFatty.HeptadecenoicAcid = DBService.GetDouble("Heptadecenoicacid", 0, reader);
							foodIngredientFatty.StearicAcid = DBService.GetDouble("Stearicacid", 0, reader);
							foodIngredientFatty.OleicAcid = DBService.GetDouble("Oleicacid", 0, reader);
							foodIngredientFatty.LinoleicAcid = DBService.GetDouble("Linoleicacid", 0, reader);
							foodIngredientFatty.Linolenicacid = DBService.GetDouble("Linolenicacid", 0, reader);
							// The GammaLinolenicAcid column is loaded into property
							// ylinolenicAcid, matching how Insert and Update write it.
							foodIngredientFatty.ylinolenicAcid = DBService.GetDouble("Gammalinolenicacid", 0, reader);
							foodIngredientFatty.OctadecatetraenoicAcid = DBService.GetDouble("Octadecatetraenoicacid", 0, reader);
							foodIngredientFatty.ArachicAcid = DBService.GetDouble("Arachicacid", 0, reader);
							foodIngredientFatty.IcosenoicAcid = DBService.GetDouble("Icosenoicacid", 0, reader);
							foodIngredientFatty.IcosadienoicAcid = DBService.GetDouble("Icosadienoicacid", 0, reader);
							foodIngredientFatty.IcosatrienoicAcid = DBService.GetDouble("Icosatrienoicacid", 0, reader);
							foodIngredientFatty.IcosatrienoicAcidn3 = DBService.GetDouble("Icosatrienoicacidn3", 0, reader);
							foodIngredientFatty.IcosatetraenoicAcid = DBService.GetDouble("Icosatetraenoicacid", 0, reader);
							foodIngredientFatty.ArachidonicAcid = DBService.GetDouble("Arachidonicacid", 0, reader);
							foodIngredientFatty.IcosapentaenoicAcid = DBService.GetDouble("Icosapentaenoicacid", 0, reader);
							foodIngredientFatty.BehenicAcid = DBService.GetDouble("Behenicacid", 0, reader);
							foodIngredientFatty.DocosenoicAcid = DBService.GetDouble("Docosenoicacid", 0, reader);
							foodIngredientFatty.DocosadienoicAcid = DBService.GetDouble("Docosadienoicacid", 0, reader);
							foodIngredientFatty.DocosapentaenoicAcidn3 = DBService.GetDouble("DocosapentaenoicacidN3", 0, reader);
							foodIngredientFatty.DocosapentaenoicAcidn6 = DBService.GetDouble("DocosapentaenoicacidN6", 0, reader);
							foodIngredientFatty.DocosahexaenoicAcid = DBService.GetDouble("Docosahexaenoicacid", 0, reader);
							foodIngredientFatty.LignocericAcid = DBService.GetDouble("Lignocericacid", 0, reader);
							foodIngredientFatty.TetracosenoicAcid = DBService.GetDouble("Tetracosenoicacid", 0, reader);

							// Column SysVaccenicAcid is read into the Shisubakusen property,
							// completing the round trip with Insert and Update.
							foodIngredientFatty.Shisubakusen = DBService.GetDouble("SysVaccenicAcid", 0, reader);
							foodIngredientFatty.F18D1Total = DBService.GetDouble("F18D1Total", 0, reader);
							foodIngredientFatty.Heputadekajien = DBService.GetDouble("Heputadekajien", 0, reader);
							foodIngredientFatty.Octadecadienoic = DBService.GetDouble("Octadecadienoic", 0, reader);
							foodIngredientFatty.Octadecatrienoate = DBService.GetDouble("Octadecatrienoate", 0, reader);
							foodIngredientFatty.UnidentifiedFatty = DBService.GetDouble("UnidentifiedFatty", 0, reader);

							foodIngredientFatty.FattyTotal = DBService.GetDouble("FattyTotal", 0, reader);
							foodIngredientFatty.FattyAcidSaturation = DBService.GetDouble("FattyAcidSaturation", 0, reader);
							foodIngredientFatty.FattyAcidMonobalency = DBService.GetDouble("FattyAcidMonobalency", 0, reader);
							foodIngredientFatty.FattyAcidPolyvalence = DBService.GetDouble("FattyAcidPolyvalence", 0, reader);

							// Calc("") runs only when a row was read. It runs after every stored
							// field is loaded, so it sees the complete record.
							foodIngredientFatty.Calc("");
						}

						reader.Close();
					}
				}
			} catch ( Exception ex ) {
				// As in Exists, the error is shown to the user and logged with code 990 instead of
				// being thrown. The method then falls through to return the object.
				MessageBoxEx.Show(ex.Message,
									MessageBoxButtons.OK,
									MessageBoxIcon.Error,
									MessageBoxDefaultButton.Button1);
				LogTblManager.Save(990, this.GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
			}

			// If an exception stopped loading partway, the fields set before it keep their loaded
			// values and the rest keep their defaults.
			return (foodIngredientFatty);
		}

		/// <summary>
		/// Scales every stored amount on fatty in place by weight / 100. This turns values held per
		/// 100 units into amounts for the given weight. Calling it twice on the same object
		/// compounds the scaling, and a weight of 0 sets every field to 0.
		/// </summary>
		public void CalculateByWeight(FoodIngredientFatty fatty, Double weight)
		{
			// Worked example: with weight 250 the factor is 2.5, so an Ant150 of 0.4 becomes 1.0.
			// The same factor is applied to every field below.
			fatty.Ant150 = fatty.Ant150 * (weight / 100); // 15:0ant
			fatty.Ant170 = fatty.Ant170 * (weight / 100); // 17:0ant
			fatty.ArachicAcid = fatty.ArachicAcid * (weight / 100); // 20:0
			fatty.ArachidonicAcid = fatty.ArachidonicAcid * (weight / 100); // 20:4n-6 AA
			fatty.BehenicAcid = fatty.BehenicAcid * (weight / 100); // 22:0
			fatty.ButyricAcid = fatty.ButyricAcid * (weight / 100); // 4:0
			fatty.DecanoicAcid = fatty.DecanoicAcid * (weight / 100); // 10:0
			fatty.DecenoicAcid = fatty.DecenoicAcid * (weight / 100); // 10:1
			fatty.DocosadienoicAcid = fatty.DocosadienoicAcid * (weight / 100); // 22:2n-6
			fatty.DocosahexaenoicAcid = fatty.DocosahexaenoicAcid * (weight / 100); // 22:6n-3 DHA
			fatty.DocosapentaenoicAcidn3 = fatty.DocosapentaenoicAcidn3 * (weight / 100); // 22:5n-3
			fatty.DocosapentaenoicAcidn6 = fatty.DocosapentaenoicAcidn6 * (weight / 100); // 22:5n-6
			fatty.DocosatetraenoicAcid = fatty.DocosatetraenoicAcid * (weight / 100); // 22:4n-6
			fatty.N3polyvalent = fatty.N3polyvalent * (weight / 100); // n-3
			fatty.N6polyvalent = fatty.N6polyvalent * (weight / 100); // n-6
			fatty.DocosenoicAcid = fatty.DocosenoicAcid * (weight / 100); // 22:1
			// FattyAcidtotall is scaled here and summed in Sum, but none of this class's SQL reads
			// or writes it. It is a separate property from FattyTotal.
			fatty.FattyAcidtotall = fatty.FattyAcidtotall * (weight / 100); // 脂肪酸総量
			fatty.HenicosapentaenoicAcidn3 = fatty.HenicosapentaenoicAcidn3 * (weight / 100); // 21:5n-3
			fatty.HeptadecanoicAcid = fatty.HeptadecanoicAcid * (weight / 100); // 17:0
			fatty.HeptanoicAcid = fatty.HeptanoicAcid * (weight / 100); // 7:0
			fatty.HexadecadienoicAcid = fatty.HexadecadienoicAcid * (weight / 100); // 16:2n-4
			fatty.HexadecatetraenoicAcid = fatty.HexadecatetraenoicAcid * (weight / 100); // 16:4n-1
			fatty.Hexadecatrienoicacid = fatty.Hexadecatrienoicacid * (weight / 100); // 16:3
			fatty.HexanoicAcid = fatty.HexanoicAcid * (weight / 100); // 6:0
			fatty.IcosadienoicAcid = fatty.IcosadienoicAcid * (weight / 100); // 20:2n-6
			fatty.IcosapentaenoicAcid = fatty.IcosapentaenoicAcid * (weight / 100); // 20:5n-3
			fatty.IcosatetraenoicAcid = fatty.IcosatetraenoicAcid * (weight / 100); // 20:4n-3
			fatty.IcosatrienoicAcid = fatty.IcosatrienoicAcid * (weight / 100); // 20:3n-6
			fatty.IcosatrienoicAcidn3 = fatty.IcosatrienoicAcidn3 * (weight / 100); // 20:3n-3
			fatty.IcosenoicAcid = fatty.IcosenoicAcid * (weight / 100); // 20:1
			fatty.Iso160 = fatty.Iso160 * (weight / 100); // 16:0 iso
			fatty.LauricAcid = fatty.LauricAcid * (weight / 100); // 12:0
			fatty.LignocericAcid = fatty.LignocericAcid * (weight / 100); // 24:0
			fatty.LinoleicAcid = fatty.LinoleicAcid * (weight / 100); // 18:2n-6
			fatty.Linolenicacid = fatty.Linolenicacid * (weight / 100); // 18:3n-3
			fatty.MyristicAcid = fatty.MyristicAcid * (weight / 100); // 14:0
			fatty.MyristoleicAcid = fatty.MyristoleicAcid * (weight / 100); // 14:1
			fatty.OctadecatetraenoicAcid = fatty.OctadecatetraenoicAcid * (weight / 100); // 18:4n-3
			fatty.OctanoicAcid = fatty.OctanoicAcid * (weight / 100); // 8:0
			fatty.OleicAcid = fatty.OleicAcid * (weight / 100); // 18:1
			fatty.PalmetoleicAcid = fatty.PalmetoleicAcid * (weight / 100); // 16:1
			fatty.HeptadecenoicAcid = fatty.HeptadecenoicAcid * (weight / 100); // 17:1
			fatty.PalmiticAcid = fatty.PalmiticAcid * (weight / 100); // 16:0
			fatty.PentaDecanoicAcid = fatty.PentaDecanoicAcid * (weight / 100); // 15:0
			fatty.PentaDecenoicAcid = fatty.PentaDecenoicAcid * (weight / 100); // 15:1
			fatty.StearicAcid = fatty.StearicAcid * (weight / 100); // 18:0
			fatty.TetracosenoicAcid = fatty.TetracosenoicAcid * (weight / 100); // 24:1
			fatty.TridecanoicAcid = fatty.TridecanoicAcid * (weight / 100); // 13:0
			fatty.ylinolenicAcid = fatty.ylinolenicAcid * (weight / 100); // 18:3n-6
			fatty.Triacylglycerol = fatty.Triacylglycerol * (weight / 100); // TG
			// Shisubakusen is the property behind the SysVaccenicAcid column. It is scaled like
			// every other field.
			fatty.Shisubakusen = fatty.Shisubakusen * (weight / 100);
			fatty.F18D1Total = fatty.F18D1Total * (weight / 100); // 18:1T+18:2T
			fatty.Heputadekajien = fatty.Heputadekajien * (weight / 100);
			fatty.Octadecadienoic = fatty.Octadecadienoic * (weight / 100); // 18:2n-6c
			fatty.Octadecatrienoate = fatty.Octadecatrienoate * (weight / 100); // 18:3n-3c
			fatty.UnidentifiedFatty = fatty.UnidentifiedFatty * (weight / 100); // 未同定脂肪酸
			// The totals and the saturation groups are scaled by the same factor as the individual
			// acids, so their ratios to those acids stay the same.
			fatty.FattyTotal = fatty.FattyTotal * (weight / 100); // 脂肪酸総量
			fatty.FattyAcidMonobalency = fatty.FattyAcidMonobalency * (weight / 100); // 脂肪酸不飽和度1価
			fatty.FattyAcidPolyvalence = fatty.FattyAcidPolyvalence * (weight / 100); // 脂肪酸不飽和度多価
			fatty.FattyAcidSaturation = fatty.FattyAcidSaturation * (weight / 100); // 脂肪酸飽和度

			// Calc("") runs once, after every field has been scaled.
			fatty.Calc("");
		}

		/// <summary>
		/// Adds each amount from fatty2 into the matching field of fatty. Only fatty is changed,
		/// and fatty2 is left as it was. Calling Sum repeatedly with one accumulator builds a
		/// running total, and passing null for either argument throws a NullReferenceException.
		/// </summary>
		public void Sum(FoodIngredientFatty fatty, FoodIngredientFatty fatty2)
		{
			// Worked example: an accumulator OleicAcid of 3.2 plus 1.8 from fatty2 leaves 5.0 in
			// fatty. Every field below follows the same pattern.
			fatty.Ant150 = fatty.Ant150 + fatty2.Ant150; // 15:0ant
			fatty.Ant170 = fatty.Ant170 + fatty2.Ant170; // 17:0ant
			fatty.ArachicAcid = fatty.ArachicAcid + fatty2.ArachicAcid; // 20:0
			fatty.ArachidonicAcid = fatty.ArachidonicAcid + fatty2.ArachidonicAcid; // 20:4n-6 AA
			fatty.BehenicAcid = fatty.BehenicAcid + fatty2.BehenicAcid; // 22:0
			fatty.ButyricAcid = fatty.ButyricAcid + fatty2.ButyricAcid; // 4:0
			fatty.DecanoicAcid = fatty.DecanoicAcid + fatty2.DecanoicAcid; // 10:0
			fatty.DecenoicAcid = fatty.DecenoicAcid + fatty2.DecenoicAcid; // 10:1
			fatty.DocosadienoicAcid = fatty.DocosadienoicAcid + fatty2.DocosadienoicAcid; // 22:2n-6
			fatty.DocosahexaenoicAcid = fatty.DocosahexaenoicAcid + fatty2.DocosahexaenoicAcid; // 22:6n-3 DHA
			fatty.DocosapentaenoicAcidn3 = fatty.DocosapentaenoicAcidn3 + fatty2.DocosapentaenoicAcidn3; // 22:5n-3
			fatty.DocosapentaenoicAcidn6 = fatty.DocosapentaenoicAcidn6 + fatty2.DocosapentaenoicAcidn6; // 22:5n-6
			fatty.DocosatetraenoicAcid = fatty.DocosatetraenoicAcid + fatty2.DocosatetraenoicAcid; // 22:4n-6
			fatty.N3polyvalent = fatty.N3polyvalent + fatty2.N3polyvalent; // n-3
			fatty.N6polyvalent = fatty.N6polyvalent + fatty2.N6polyvalent; // n-6
			fatty.DocosenoicAcid = fatty.DocosenoicAcid + fatty2.DocosenoicAcid; // 22:1
			// FattyAcidtotall is added here just as it is scaled in CalculateByWeight, although it
			// is never loaded from the database.
			fatty.FattyAcidtotall = fatty.FattyAcidtotall + fatty2.FattyAcidtotall; // 脂肪酸総量
			fatty.HenicosapentaenoicAcidn3 = fatty.HenicosapentaenoicAcidn3 + fatty2.HenicosapentaenoicAcidn3; // 21:5n-3
			fatty.HeptadecanoicAcid = fatty.HeptadecanoicAcid + fatty2.HeptadecanoicAcid; // 17:0
			fatty.HeptanoicAcid = fatty.HeptanoicAcid + fatty2.HeptanoicAcid; // 7:0
			fatty.HexadecadienoicAcid = fatty.HexadecadienoicAcid + fatty2.HexadecadienoicAcid; // 16:2n-4
			fatty.HexadecatetraenoicAcid = fatty.HexadecatetraenoicAcid + fatty2.HexadecatetraenoicAcid; // 16:4n-1
			fatty.Hexadecatrienoicacid = fatty.Hexadecatrienoicacid + fatty2.Hexadecatrienoicacid; // 16:3
			fatty.HexanoicAcid = fatty.HexanoicAcid + fatty2.HexanoicAcid; // 6:0
			fatty.IcosadienoicAcid = fatty.IcosadienoicAcid + fatty2.IcosadienoicAcid; // 20:2n-6
			fatty.IcosapentaenoicAcid = fatty.IcosapentaenoicAcid + fatty2.IcosapentaenoicAcid; // 20:5n-3
			fatty.IcosatetraenoicAcid = fatty.IcosatetraenoicAcid + fatty2.IcosatetraenoicAcid; // 20:4n-3
			fatty.IcosatrienoicAcid = fatty.IcosatrienoicAcid + fatty2.IcosatrienoicAcid; // 20:3n-6
			fatty.IcosatrienoicAcidn3 = fatty.IcosatrienoicAcidn3 + fatty2.IcosatrienoicAcidn3; // 20:3n-3
			fatty.IcosenoicAcid = fatty.IcosenoicAcid + fatty2.IcosenoicAcid; // 20:1
			fatty.Iso160 = fatty.Iso160 + fatty2.Iso160; // 16:0 iso
			fatty.LauricAcid = fatty.LauricAcid + fatty2.LauricAcid; // 12:0
			fatty.LignocericAcid = fatty.LignocericAcid + fatty2.LignocericAcid; // 24:0
			fatty.LinoleicAcid = fatty.LinoleicAcid + fatty2.LinoleicAcid; // 18:2n-6
			fatty.Linolenicacid = fatty.Linolenicacid + fatty2.Linolenicacid; // 18:3n-3
			fatty.MyristicAcid = fatty.MyristicAcid + fatty2.MyristicAcid; // 14:0
			fatty.MyristoleicAcid = fatty.MyristoleicAcid + fatty2.MyristoleicAcid; // 14:1
			fatty.OctadecatetraenoicAcid = fatty.OctadecatetraenoicAcid + fatty2.OctadecatetraenoicAcid; // 18:4n-3
			fatty.OctanoicAcid = fatty.OctanoicAcid + fatty2.OctanoicAcid; // 8:0
			fatty.OleicAcid = fatty.OleicAcid + fatty2.OleicAcid; // 18:1
			fatty.PalmetoleicAcid = fatty.PalmetoleicAcid + fatty2.PalmetoleicAcid; // 16:1
			fatty.HeptadecenoicAcid = fatty.HeptadecenoicAcid + fatty2.HeptadecenoicAcid; // 17:1
			fatty.PalmiticAcid = fatty.PalmiticAcid + fatty2.PalmiticAcid; // 16:0
			fatty.PentaDecanoicAcid = fatty.PentaDecanoicAcid + fatty2.PentaDecanoicAcid; // 15:0
			fatty.PentaDecenoicAcid = fatty.PentaDecenoicAcid + fatty2.PentaDecenoicAcid; // 15:1
			fatty.StearicAcid = fatty.StearicAcid + fatty2.StearicAcid; // 18:0
			fatty.TetracosenoicAcid = fatty.TetracosenoicAcid + fatty2.TetracosenoicAcid; // 24:1
			fatty.TridecanoicAcid = fatty.TridecanoicAcid + fatty2.TridecanoicAcid; // 13:0
			fatty.ylinolenicAcid = fatty.ylinolenicAcid + fatty2.ylinolenicAcid; // 18:3n-6
			fatty.Triacylglycerol = fatty.Triacylglycerol + fatty2.Triacylglycerol; // TG
			fatty.Shisubakusen = fatty.Shisubakusen + fatty2.Shisubakusen;
			fatty.F18D1Total = fatty.F18D1Total + fatty2.F18D1Total; // 18:1T+18:2T
			fatty.Heputadekajien = fatty.Heputadekajien + fatty2.Heputadekajien;
			fatty.Octadecadienoic = fatty.Octadecadienoic + fatty2.Octadecadienoic; // 18:2n-6c
			fatty.Octadecatrienoate = fatty.Octadecatrienoate + fatty2.Octadecatrienoate; // 18:3n-3c
			fatty.UnidentifiedFatty = fatty.UnidentifiedFatty + fatty2.UnidentifiedFatty; // 未同定脂肪酸
			// The totals and saturation groups are added field by field like the individual acids.
			// They are not worked out again from the summed acids here.
			fatty.FattyTotal = fatty.FattyTotal + fatty2.FattyTotal; // 脂肪酸総量
			fatty.FattyAcidMonobalency = fatty.FattyAcidMonobalency + fatty2.FattyAcidMonobalency; // 脂肪酸不飽和度1価
			fatty.FattyAcidPolyvalence = fatty.FattyAcidPolyvalence + fatty2.FattyAcidPolyvalence; // 脂肪酸不飽和度多価
			fatty.FattyAcidSaturation = fatty.FattyAcidSaturation + fatty2.FattyAcidSaturation; // 脂肪酸飽和度

			// Calc("") runs after every field has been added, so it works on the combined totals.
			fatty.Calc("");
		}
	}
}
