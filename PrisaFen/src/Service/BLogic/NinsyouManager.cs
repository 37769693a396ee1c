using System;
using System.Collections.Generic;
using System.Linq;
using PrisaFen.Service.Classes;
using PrisaFen.Service.DLayer;
using PrisaFen.Service.Data;

namespace PrisaFen.Service.BLogic
{
    class NinsyouManager
    {
        /// <summary>
        /// 認証情報取得
        /// </summary>
        public static UserNinsyou GetActiv(string UserId, ref int Use)
        {
            UserNinsyou Nin = new UserNinsyou();
            NinsyouData NinData = new NinsyouData();
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                NinData = nda.GetNinsyou00(UserId);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            if (NinData.Head != null)
            {
                Nin.UserId = NinData.Head.UserId;
                Nin.Pcname = NinData.Head.Pcname;
                Nin.Username = NinData.Head.Username;
                Nin.Key = NinData.Head.Activekey;
                Use = NinData.Head.InUse;
            }

            return Nin;
        }



        /// <summary>
        /// 認証情報取得
        /// </summary>
        public static bool ChkNinsyou(string UserId, string Password)
        {
            bool ret = false;
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.ChkNinsyou(UserId, Password);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        /// <summary>
        /// ユーザーリスト取得
        /// </summary>
        public static List<UserNinsyou> GetUser(string UserId)
        {
            List<UserNinsyou> User = new List<UserNinsyou>();
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                User = nda.GetUserNinsyou(UserId);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return User;
        }

        /// <summary>
        /// ユーザーリスト取得
        /// </summary>
        public static NinsyouData GetNinsyou(string UserId)
        {
            NinsyouData Ninsyou = new NinsyouData();
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                Ninsyou = nda.GetNinsyou00(UserId);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return Ninsyou;
        }

        /// <summary>
        /// 認証情報取得
        /// </summary>
        public static string LoginChk()
        {
            string ret = "";
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.LoginChk();
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }


        /// <summary>
        /// 認証情報取得
        /// </summary>
        public static int GetLoginNinsyou(string UserId, string Password, string DevaiceId, string PcName, string UserName, string pKey, ref UserNinsyou User, ref int NetKbn, ref string GroupId, ref string Schema, string ver)
        {
            int ret = 0;
            string keyjiku = "";
            bool IsDBInitFg;
            NinsyouData NinData = new NinsyouData();
            UserNinsyou UserData = new UserNinsyou();

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.GetLoginNinsyou(UserId, Password, ref NinData, ver);

                if (ret == -1)
                {
                    // 接続を閉じずに戻ると、次の GetConnection（別のデータベースも）がこの接続を使ってしまう。
                    if (IsDBInitFg) DBService.DisposeConnection();
                    return ret;
                }

                int No = NinData.Head.AddNum + 1;

                keyjiku = Angou.SetAngou(NinData.Head.Syskbn, NinData.Head.UserId, NinData.Head.StatisticsFlg, NinData.Head.CookingFlg, NinData.Head.OrderFlg, NinData.Head.NutritionalGuidanceFlg, NinData.Head.WeekMenuFlg, NinData.Head.MealBalanceFlg, NinData.Head.Allergy, NinData.Head.ReportFlg, NinData.Head.CostFlg, NinData.Head.MVer, NinData.Head.Password, NinData.Head.Onlinekbn, No);
                Schema = "";
                if (ret == 0)
                {
                    User.UserId = UserId;
                    User.No = NinData.Head.AddNum + 1;
                    User.Key = keyjiku;
                    User.Pcname = PcName;
                    User.Username = UserName;
                    User.DeviceId = DevaiceId;
                    NetKbn = NinData.Head.Netkbn;
                    GroupId = NinData.Head.GroupId;
                    if (NinData.Head.Onlinekbn == 1)
                    {
                        Schema = NinData.Head.Schema;
                    }

                    nda.InsertUserNinsyou(User);
                    nda.SetActiveNinsyou(User);
                }
                else
                {
                    bool flg = false;

                    foreach (UserNinsyou userNinsyou in NinData.User)
                    {
                        if (userNinsyou.DeviceId == DevaiceId && userNinsyou.Pcname == PcName && pKey.Length > 10)
                        {
                            User.UserId = UserId;
                            User.Key = userNinsyou.Key;
                            User.Pcname = PcName;
                            User.Username = UserName;
                            User.DeviceId = DevaiceId;
                            NetKbn = NinData.Head.Netkbn;
                            GroupId = NinData.Head.GroupId;
                            if (NinData.Head.Onlinekbn == 1)
                            {
                                Schema = NinData.Head.Schema;
                            }

                            nda.UpdateUserNinsyou(User , pKey);
                            if (NinData.Head.Activekey == null || NinData.Head.Activekey == "")
                            {
                                nda.SetActiveNinsyou(User);
                            }

                            flg = true;
                            ret = 0;
                            break;
                        }
                    }

                    if (!flg)
                    {
                        string key = "";
                        key = nda.ChkNinsyouUser(UserId, DevaiceId, PcName);

                        if (key != "") 
                        {
                            User.UserId = UserId;
                            User.Key = key;
                            User.Pcname = PcName;
                            User.Username = UserName;
                            User.DeviceId = DevaiceId;
                            NetKbn = NinData.Head.Netkbn;
                            GroupId = NinData.Head.GroupId;
                            if (NinData.Head.Onlinekbn == 1)
                            {
                                Schema = NinData.Head.Schema;
                            }

                            nda.UpdateNinsyouUser(User, pKey);
                            if (NinData.Head.Activekey == null || NinData.Head.Activekey == "")
                            {
                                nda.SetActiveNinsyou(User);
                            }

                            flg = true;
                            ret = 0;
                        }
                    }



                    if (!flg)
                    {
                        if (NinData.Head.Maxuser > NinData.User.Count)
                        {
                            User.UserId = UserId;
                            User.No = NinData.Head.AddNum + 1;
                            User.Key = keyjiku;
                            User.Pcname = PcName;
                            User.Username = UserName;
                            User.DeviceId = DevaiceId;
                            NetKbn = NinData.Head.Netkbn;
                            GroupId = NinData.Head.GroupId;
                            if (NinData.Head.Onlinekbn == 1)
                            {
                                Schema = NinData.Head.Schema;
                            }

                            nda.InsertUserNinsyou(User);
                            if (NinData.Head.Activekey == null || NinData.Head.Activekey == "")
                            {
                                nda.SetActiveNinsyou(User);
                            }

                            ret = 0;
                        }
                    }
                }
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        /// <summary>
        /// ユーザーリスト更新
        /// </summary>
        public static int SetNinsyou(NinsyouData Ninsyou, int jobkbn)
        {
            int ret = 0;
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                if (jobkbn == 0)
                {
                    ret = nda.InsertNinsyou(Ninsyou.Head);
                }
                else
                {
                    ret = nda.UpdateNinsyou(Ninsyou.Head);
                }
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        /// <summary>
        /// アクティブユーザー更新
        /// </summary>
        public static int SetActiveNinsyou(UserNinsyou Data)
        {
            int ret = 0;
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.SetActiveNinsyou(Data);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }


        /// <summary>
        /// ユーザー追加
        /// </summary>
        public static int InsertUserNinsyou(UserNinsyou Data)
        {
            int ret = 0;
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.InsertUserNinsyou(Data);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }
        public static int UpdateUserNinsyou(UserNinsyou Data, string Key)
        {
            int ret = 0;
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.UpdateUserNinsyou(Data, Key);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        /// <summary>
        /// 認証レスポンス
        /// </summary>
        public static int SetResNinsyou(string UserId)
        {
            int ret = 0;
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.SetResNinsyou(UserId);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }

        /// <summary>
        /// ユーザー削除
        /// </summary>
        public static int DeleteUserNinsyou(string UserId, int No)
        {
            int ret = 0;
            bool IsDBInitFg;

            IsDBInitFg = DBService.GetConnection();
            using (NinsyouDL nda = new NinsyouDL())
            {
                ret = nda.DeleteUserNinsyou(UserId, No);
            }
            if (IsDBInitFg)
            {
                DBService.DisposeConnection();
            }

            return ret;
        }
    }
}
