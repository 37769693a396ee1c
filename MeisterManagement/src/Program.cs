using System;
using System.IO;
using System.Windows.Forms;
using AltaLor.Classes;
using MeisterManagement.Forms;

namespace MeisterManagement
{
    /// <summary>
    /// 食品表示プログラムの開始
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// ランチャーからの引数: "UserId" "Opt" "Ver" "FoodVer" "Job" "kbn"
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!Start(args))
            {
                return;
            }
            Application.Run(new MeisterMain());
            DBService.DisposeConnection();
        }

        /// <summary>
        /// 設定と引数を読み、データファイルを開きます (画面の作成前に必要)
        /// </summary>
        public static bool Start(string[] args)
        {
            // 認証サーバーの接続先 (App.config)
            string server = NMService.GetAppSetting("DbServer");
            if (server.Length > 0)
            {
                DBNinsyou.ConnStringSet(server, NMService.GetAppSetting("DbPort"), NMService.GetAppSetting("DbUser"),
                    NMService.GetAppSetting("DbPassword"), NMService.GetAppSetting("NinsyouDbName"));
            }

            // ランチャーが渡す利用者 (引数がなければ利用者なし)。体験版の判定 (NMService.IsTrial) はそのまま
            if (args.Length > 0)
            {
                NMService.isUserId = args[0];
            }

            Directory.CreateDirectory(PathService.ImageRoot());

            // 接続を開いたままにする (画面はコンストラクタでデータを読み、トランザクションはこの接続を使う)
            DBService.GetConnection();
            return DBService.conMeister != null;
        }
    }
}
