/*
 * Writes the number of days since 1 January 1999 into a registry value under HKEY_LOCAL_MACHINE,
 * in a key chosen by the first command-line argument. For arguments "2" and "3" it also registers
 * a new temporary user in the matching PostgreSQL database and stores that id as a string in a
 * second registry key. The argument picks both the name suffix and the connection DBService opens.
 * TempUserDL then works through that shared static connection, so the connection is opened before
 * TempUserSet and closed after it.
 */
using System;
using DayRegSet.Service.DLayer;

namespace DayRegSet
{
    class Program
    {
        static void Main(string[] args)
        {
            // パラメタを見て、使用アプリを判別する
            int appKind = 0;
            string userHead = "";

            // With no argument, or one other than "0" to "3", appKind stays 0 and userHead stays
            // empty, so the day count goes to "SOFTWARE\\Alvimex" with no suffix.
            if (args.Length != 0)
            {
                // Only the first argument is examined; any further arguments are ignored.
                if (args[0] == "0")
                {
                    appKind = 0;
                    userHead = "Meister";

                }
                else if (args[0] == "1")
                {
                    appKind = 1;
                    userHead = "FoodMeister";
                }
                else if (args[0] == "2")
                {
                    appKind = 2;
                    userHead = "MeisterOnline";
                }
                else if (args[0] == "3")
                {
                    appKind = 3;
                    userHead = "FoodMeisterOnline";
                }
            }

            // 日付計算
            DateTime baseDay = new DateTime(1999, 1, 1);
            TimeSpan elapsed;
            int RegIntValue = 0;

            elapsed = (DateTime.Today - baseDay);
            // Both dates fall at midnight, so truncating TotalDays gives whole days; for example,
            // a Today of 2000-01-02 gives 365 + 1 = 366.
            RegIntValue = (int)elapsed.TotalDays;
            // The value name repeats the key's suffix. SetIntReg's bool result is not checked, so
            // a key that cannot be opened does not stop the online steps below.
            Service.Classes.Regst.SetIntReg("SOFTWARE\\Alvimex" + userHead, "Alvimex" + userHead, RegIntValue);

            string uniqueId = "";
            if (appKind >= 2) // オンライン版
            {

                bool con = false;

                if (appKind == 2)
                {
                    // Argument "2" opens the main database and "3" opens the food database; both
                    // go into the same static DBService field.
                    con = Service.Classes.DBService.GetConnection();
                }
                else if (appKind == 3)
                {
                    con = Service.Classes.DBService.GetFoodConnection();
                }

                // If the connection did not open, the query fails inside TempUserSet's own try,
                // and uniqueId comes back as empty text.
                using (TempUserDL objTmpUsrDL = new TempUserDL())
                {
                    uniqueId = objTmpUsrDL.TempUserSet();
                }

                // con is true only when the call above created the connection, so only a
                // connection opened here is closed here.
                if (con)
                {
                    Service.Classes.DBService.DisposeConnection();
                }

                // This runs even when uniqueId is empty, so a failed registration writes an empty
                // string.
                Service.Classes.Regst.SetStrReg("SOFTWARE\\Ktu" + userHead, "Ktu" + userHead, uniqueId);


            }
            return;
        }
    }
}
