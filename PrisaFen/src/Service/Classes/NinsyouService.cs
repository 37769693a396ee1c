using System;
using System.IO;
using System.Windows.Forms;

namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 起動する製品（Job）とその版、製品の起動パラメタ、メッセージ表示。
    /// Job: 0 = 栄養（ローカル）、1 = 食品（ローカル）、2 = 栄養（オンライン）、3 = 食品（オンライン）。
    /// </summary>
    class NinsyouService
    {
        public static int Job = 0;
        public static string Ver = "";
        public static string FoodVer = "";

        /// <summary>レジストリ名の製品部分（DeleteRegst が消すキーと同じ）</summary>
        private static readonly string[] RegKey = { "Meister", "FoodMeister", "MeisterOnline", "FoodMeisterOnline" };

        /// <summary>製品のプログラム（このプログラムと同じフォルダにある）</summary>
        private static readonly string[] PgName = { "NutritionManagement.exe", "MeisterManagement.exe", "NutritionManagement.exe", "MeisterManagement.exe" };

        public static string GetRegKey()
        {
            return RegKey[Job];
        }

        /// <summary>
        /// 製品プログラムの起動パラメタ。引用符で囲んだ6つの値を空白で区切る：
        ///   "&lt;UserId&gt;" "&lt;Opt&gt;" "&lt;Ver&gt;" "&lt;FoodVer&gt;" "&lt;Job&gt;" "&lt;kbn&gt;"
        /// UserId: キーの 3～14 文字目を Angou.GetUserId00 で戻したユーザID。
        /// Opt: キーの 15～18 文字目を Angou.GetOpt で戻したオプション。16桁の2進数で、先頭(0桁目)が 1、
        ///   4桁目から順に 統計集計・調理指示書・発注・栄養指導・週間献立表・間食摂取・アレルギー等・報告書・原価管理 が 1 なら購入済み。
        ///   キーのオプション部が正しくなければ ""。
        /// Ver: 起動バージョン（NinsyouService.Ver）、FoodVer: 食品の版（Job 3 のみ、他は ""）。
        /// Job: 0～3。kbn: 呼び出し側の起動区分（Program は 0）。
        /// 例："AB1234567" "1000100000100000" "V80" "" "0" "0"
        /// </summary>
        public static string GetParam(string key, int kbn)
        {
            string userid = Angou.GetUserId00(key.Substring(3, 12));
            string opt = Angou.GetOpt(key.Substring(15, 4));
            return "\"" + userid + "\" \"" + opt + "\" \"" + Ver + "\" \"" + FoodVer + "\" \"" + Job + "\" \"" + kbn + "\"";
        }

        /// <summary>
        /// 製品プログラムのパス（どの版も、このプログラムと同じフォルダ）
        /// </summary>
        public static string GetPg(string ver)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PgName[Job]);
        }

        /// <summary>
        /// メッセージ表示。confirm が true なら OK/キャンセル。押したボタン（DialogResult）を返す
        /// </summary>
        public static int MessgShow(string msg, string title, bool confirm)
        {
            return (int)MessageBox.Show(msg, title, confirm ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK,
                confirm ? MessageBoxIcon.Question : MessageBoxIcon.Information);
        }
    }
}
