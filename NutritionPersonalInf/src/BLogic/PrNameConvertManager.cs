/*
 * Reads and saves a person's name, furigana and history details (postal code, address, birth,
 * phones, fax and mail) through PrNameConvertDL. Each method gets the DBService connection, makes
 * its data-layer call and disposes the connection only if GetConnection returned true. Results
 * come back as a bool or a string, or through ref parameters that the DL writes into, so the
 * caller's own variables end up holding the fetched values. GetHistryNameConvert is the only
 * method that chains two DL calls, merging the history result and the name result into a single
 * flag.
 */
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;

namespace NutritionPersonalInf.BLogic
{
    public class PrNameConvertManager
    {
        /// <summary>
        /// 氏名コンホ
        /// </summary>
        /// <param name="pGroupCode">グルプ</param>
        /// <param name="intID">ID</param>
        /// <param name="name">氏名</param>
        /// <param name="furigana">フリガナ</param>
        public static bool SaveInfoConvert(string pGroupCode, int intID, string name, string furigana)
        {
            bool returnVal = false;

            // Connection handling is the same throughout this class. The connection is disposed at
            // the end only if this call reported true.
            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PrNameConvertDL())
            {
                // The flag comes straight from the DL save. No checks on name or furigana are done
                // at this layer.
                returnVal = tc.SaveInfoConvert(pGroupCode, intID, name, furigana);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

        /// <summary>
        /// 個人情報コンホ
        /// </summary>
        /// <param name="pGroupCode">グルプ</param>
        /// <param name="intID">ID</param>
        /// <param name="name">氏名</param>
        /// <param name="furigana">フリガナ</param>
        public static bool GetConvert(string pGroupCode, int intID, ref string name, ref string furigana)
        {
            bool returnVal = false;

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PrNameConvertDL())
            {
                // This delegates to the DL's GetInfoConvert, not a method named GetConvert. Name
                // and furigana are passed by ref so the DL can overwrite the caller's values.
                returnVal = tc.GetInfoConvert(pGroupCode, intID, ref name, ref furigana);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

        /// <summary>
        /// 個人情報データ
        /// </summary>
        /// <param name="item">条件</param>
        /// <param name="name"> 氏名</param>
        /// <param name="furigana">フリガナ</param>
        public static bool GetInfoData(string[] item, ref string name, ref string furigana)
        {
            bool returnVal = false;

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PrNameConvertDL())
            {
                // The item condition array is passed through untouched. Name and furigana are
                // returned by ref.
                returnVal = tc.GetInfoData(item, ref name, ref furigana);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

        /// <summary>
        /// 正号誕生日取得
        /// </summary>
        /// <param name="item">条件</param>
        /// <returns>取得</returns>
        public static string GetHistryUmare(string[] item)
        {
            // The empty string is only a starting value, since the DL's return value replaces it.
            string returnVal = "";

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PrNameConvertDL())
            {
                returnVal = tc.GetHistryUmare(item);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

        /// <summary>
        /// 正号誕生日取得
        /// </summary>
        /// <param name="item">条件</param>
        /// <param name="postno">郵便</param>
        /// <param name="adr">住宅</param>
        /// <param name="umare">誕生</param>
        /// <param name="tel">電話</param>
        /// <param name="mobiletel">携帯</param>
        /// <param name="fax">FAX</param>
        /// <param name="mail">mail</param>
        public static bool GetHistryData(string[] item,ref string postno,ref string adr,ref string umare,ref string tel,ref string mobiletel,ref string fax,ref string mail)
        {
            bool returnVal = false;

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PrNameConvertDL())
            {
                // All seven outputs are ref parameters, so any value the DL writes lands in the
                // caller's variables. The bool reports the DL's outcome.
                returnVal = tc.GetHistryData(item,ref postno,ref adr,ref umare,ref tel,ref mobiletel,ref fax,ref mail);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

        /// <summary>
        /// 正号誕生日コンホ
        /// </summary>
        /// <param name="pGroupCode">グルプ</param>
        /// <param name="PersonalInfoId">ID</param>
        /// <param name="postno">郵便</param>
        /// <param name="adr">住宅</param>
        /// <param name="umare">誕生</param>
        /// <param name="tel">電話</param>
        /// <param name="mobiletel">携帯</param>
        /// <param name="fax">Fax</param>
        /// <param name="mail">Mail</param>
        public static bool SaveHistryConvert(string pGroupCode, int PersonalInfoId, string postno, string adr, string umare, string tel, string mobiletel, string fax, string mail)
        {
            bool returnVal = false;

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PrNameConvertDL())
            {
                // Saves the history fields for PersonalInfoId under pGroupCode, with the arguments
                // passed in the same order they arrive.
                returnVal = tc.SaveHistryConvert(pGroupCode, PersonalInfoId, postno, adr,umare, tel, mobiletel,fax,mail);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

        /// <summary>
        /// 正号誕生日取得
        /// </summary>
        /// <param name="pGroupCode">グルプ</param>
        /// <param name="PersonalInfoId">ID</param>
        /// <param name="postno">郵便</param>
        /// <param name="adr">住宅</param>
        /// <param name="umare">誕生</param>
        /// <param name="tel">電話</param>
        /// <param name="mobiletel">携帯</param>
        /// <param name="fax">Fax</param>
        /// <param name="mail">Mail</param>
        public static bool GetHistryConvert(string pGroupCode, int PersonalInfoId, ref string postno, ref string adr, ref string umare, ref string tel, ref string mobiletel, ref string fax, ref string mail)
        {
            bool returnVal = false;

            bool boolOpenNow = DBService.GetConnection();
            using (var tc = new PrNameConvertDL())
            {
                // This is the read counterpart of SaveHistryConvert: it uses the same group code
                // and ID, but returns the seven fields by ref instead of taking them in.
                returnVal = tc.GetHistryConvert(pGroupCode, PersonalInfoId, ref postno, ref adr,ref umare, ref tel, ref mobiletel, ref fax, ref mail);
            }
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

        /// <summary>
        /// 正号誕生日取得
        /// </summary>
        /// <param name="pGroupCode">グルプ</param>
        /// <param name="PersonalInfoId">ID</param>
        /// <param name="name">氏名</param>
        /// <param name="furi">フリガナ</param>
        /// <param name="postno">郵便</param>
        /// <param name="adr">住宅</param>
        /// <param name="umare">誕生</param>
        /// <param name="tel">電話</param>
        /// <param name="mobiletel">携帯</param>
        /// <param name="fax">Fax</param>
        /// <param name="mail">Mail</param>
        public static bool GetHistryNameConvert(string pGroupCode, int PersonalInfoId,ref string name,ref string furi, ref string postno, ref string adr, ref string umare, ref string tel, ref string mobiletel, ref string fax, ref string mail)
        {
            bool returnVal = false;

            bool boolOpenNow = DBService.GetConnection();
            // The two DL calls use separate instances, but both run while the connection obtained
            // above is still held.
            using (var tc = new PrNameConvertDL())
            {
                // Name and furi are not passed here, so this call fills only the history fields.
                returnVal = tc.GetHistryNameConvert(pGroupCode, PersonalInfoId, ref postno, ref adr,ref umare, ref tel, ref mobiletel, ref fax, ref mail);
            }
            using (var tc = new PrNameConvertDL())
            {
                // GetInfoConvert is on the left of &&, so it always runs and fills name and furi
                // even when the history call failed. The method returns true only when both calls
                // succeed; for example, a true history result with a false name result gives
                // false.
                returnVal = tc.GetInfoConvert(pGroupCode, PersonalInfoId, ref name, ref furi) && returnVal;
            }
            // Disposal waits until both calls have finished, so they share one connection span.
            if (boolOpenNow == true) DBService.DisposeConnection();
            return returnVal;
        }

    }
}
