using System;
using System.Windows.Forms;
using NutritionManagement.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionManagement
{
    /// <summary>
    /// 栄養計算プログラムの開始
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 起動パラメタ Opt の桁に当たるオプション（0桁目：有効なキー、4～12桁目：統計集計・調理指示書・発注・
        /// 栄養指導・週間献立表・間食摂取・アレルギー等・報告書・原価管理）
        /// </summary>
        private static readonly OptionType?[] OptDigit =
        {
            OptionType.Demo, null, null, null,
            OptionType.StatisticsTool, OptionType.CookingExecution, OptionType.Order, OptionType.PersonalInfo,
            OptionType.MenuDev, OptionType.BalanceGuide, OptionType.AllergyOpt, OptionType.Report, OptionType.Cost
        };

        /// <summary>
        /// ランチャーからの引数: "UserId" "Opt" "Ver" "FoodVer" "Job" "kbn"
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Start(args);
            Application.Run(new NutritionMain());
            DBService.DisposeConnection();
        }

        /// <summary>
        /// 設定と引数を読み、データベースの接続を開きます（画面の作成前に必要：画面の部品がグループIDを持つ）。
        /// 接続は終了まで開いたまま（各処理は開いている接続を使い、バックアップ・復旧は切断して繋ぎ直す）
        /// </summary>
        public static void Start(string[] args)
        {
            // データベースの接続先 (App.config)
            string server = NMService.GetAppSetting("DbServer");
            if (server.Length > 0)
            {
                DBService.ConnStringSet(server, NMService.GetAppSetting("DbPort"), NMService.GetAppSetting("DbUser"),
                    NMService.GetAppSetting("DbPassword"), NMService.GetAppSetting("DbName"));
            }
            DBService.GetConnection();

            // ランチャーが渡す利用者と購入済みオプション (引数がなければ利用者もオプションもなし)
            if (args.Length < 2)
            {
                return;
            }
            NMService.isUserId = args[0];
            string opt = args[1];
            for (int i = 0; i < opt.Length && i < OptDigit.Length; i++)
            {
                if (OptDigit[i] != null && opt[i] == '1')
                {
                    OptionService.blOption[(int)OptDigit[i]] = true;
                }
            }

            // 利用者のグループと組織
            UserData user = OlCustomerInfoManager.GetUserDataInfo(NMService.isUserId);
            if (user != null)
            {
                NMService.isGroupId = user.GroupCode;
                NMService.OrgCode = user.OrgCode;
            }
        }
    }
}
