/*
 * Holds one password string, null until a caller assigns it.
 */
namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// パスワードデータ格納クラス
    /// </summary>
    public class PasswdData
    {
        public string Passwd;

    }
}
