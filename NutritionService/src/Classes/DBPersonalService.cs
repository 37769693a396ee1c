/*
 * Holds the path, password and shared OleDb connection and transaction fields for PersonalV70.mdb
 * in the data root. DB_PATH and DATA_SOURCE are computed once, from PathService.DataRoot, when the
 * type initialises.
 */
using System.Data.OleDb;


namespace NutritionService.Classes
{
	/// <summary>
	/// ClassName:　DBPersonalService
	///個人設定データベースにアクセスするクラス。データベースがなければ生成する
	/// </summary>
	/// <remarks></remarks>

	public class DBPersonalService
    {
        private static readonly string DB_PATH = PathService.DataRoot() + "PersonalV70.mdb";
        public static readonly string PASSWORD = "<personal-db-password>";
        private static readonly string DATA_SOURCE = " Data Source= " + PathService.DataRoot() + "PersonalV70.mdb";

        public static OleDbConnection conPersonal = null;
        public static OleDbTransaction transactionPersonal;

    }
}
