/*
 * Decides at startup which window to show or whether to start another program, based on the
 * command-line arguments, values read through Regst, and user and authentication records fetched
 * by NinsyouManager. The first argument sets a job number from 0 to 3, the second a version
 * string, and an optional third letter opens either a login-then-delete flow or an online
 * authentication form. Otherwise a stored key is read: a missing key opens Form1, and a key that
 * differs from the Regst PCID ends the program with a message. A matching key is decoded into a
 * user ID and then either compared with the database active key or checked only for a non-empty
 * user ID. Each path ends in FrmPcChange, Form1, or a started process.
 */
using PrisaFen.Service;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Classes;
using PrisaFen.Service.Data;
using PrisaFen.Service.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace PrisaFen
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static  void Main(string[] args)
        {
            // Job stays 0 when there are no arguments or when the first argument is anything other
            // than "0" to "3"; for example, args {"5"} gives job 0.
            int job = 0;
            string myVer = "";
            string key = "";
            string pcid = "";
            //起動操作
            if(args.Length > 0)
            {
                if (args[0] == "0" ){
                    job = 0;
                }else if(args[0]== "1")
                {
                    job = 1;
                }else if (args[0] == "2")
                {
                    job = 2;
                }else if (args[0] == "3")
                {
                    job = 3;
                }
            }
            int tmp = args.Length;
            // NinsyouService.Job is set before any form is created, so the forced-login and online
            // branches below already see the chosen job.
            NinsyouService.Job = job;
            if (args.Length > 1)
            {
                myVer = args[1];
            }

            //起動バージョン
            /*強制認証画面表示の場合*/
            NinsyouService.Job = job;
            // A third argument of "D" or "O" skips every registry check; any other letter falls
            // through to the normal key path.
            if (args.Length > 2)
            {
                if (args[2] == "D") //強制認証
                {
                    DlgLogin dlg = new DlgLogin();
                    dlg.ShowDialog();
                    // If the login dialog closes without a successful login, the program ends
                    // without showing FrmPcDelete.
                    if (!dlg.Login)
                    {
                        return;
                    }
                    Application.Run(new FrmPcDelete(dlg.UserId, job));
                    return;
                }else if(args[2]=="O")  //オンライン認証
                {
                    //登録時はここから
                    Application.Run(new Form1(job, myVer, "O"));
                    return;
                }
            }
            // Knm is appended to each registry path and value name below, so all lookups share the
            // same suffix.
            string Knm = NinsyouService.GetRegKey();
            //レジストリから認証キーが取得できなかった場合 認証画面 
            key = Regst.GetStrReg("SOFTWARE\\Kdv" + Knm, "Kdv" + Knm);            //Key Value
            Regst.GetIntReg("SOFTWARE\\Kd" + Knm, "Kd" + Knm);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // An empty stored key opens the authentication form Form1 with no mode letter.
            if (key == "")
            {
                Application.Run(new Form1(job, myVer, ""));
                return;
            }

            //PCID取得
            pcid = Regst.GetPcid();
            //PCID登録パソコンでない場合はPCIDチェック
            if (key != pcid)
            {
                // The stored key must equal the PCID of this machine; any difference shows this
                // message and exits without opening a form.
                NinsyouService.MessgShow("パソコンを変更されていませんか？\n登録されているパソコン情報が異なります。一旦、旧パソコン情報を削除し、\n再度「認証画面」でパソコン登録をお願いします。","確認",false);
 
                return;
            }

            // From here key is replaced by Regst.GetKey(), and the substrings below need it to be
            // at least 19 characters long (start 15 plus length 4); otherwise Substring throws.
            key = Regst.GetKey();
            string userid = Angou.GetUserId00(key.Substring(3, 12));//ﾕｰｻﾞｰIDはkeyから取得する

            string opt = Angou.GetOpt(key.Substring(15, 4));

            // A knt of 0 selects the database check of the active key; any other value skips that
            // check.
            int knt = Regst.GetIntReg("SOFTWARE\\Knt" + Knm, "Knt" + Knm);    //認証起動決済回数
            string kg = Regst.GetStrReg("SOFTWARE\\Kg" + Knm, "Kg" + Knm);      //認証グレード

            if (knt == 0)
            {
                NinsyouData nd = new NinsyouData();

                List<UserNinsyou> ud = new List<UserNinsyou>();
                //データベースから取得する場合
                nd = NinsyouManager.GetNinsyou(userid);
                ud = NinsyouManager.GetUser(userid);
                // When the database active key differs, key is compared with the first four user
                // records: a match at index 0 to 3 opens FrmPcChange, and no match opens Form1.
                if (nd.Head.Activekey != key)
                {
                    // An empty user list cannot be indexed, so it goes straight to Form1.
                    if (ud.Count == 0)
                    {
                        Application.Run(new Form1(job, myVer,""));
                        return;
                    }
                    if (ud[0].Key == key)
                    {
                        Application.Run(new FrmPcChange(job, myVer));
                        return;
                    }
                    else
                    {
                        // Each later index is guarded by a Count check, so with two records only
                        // ud[0] and ud[1] are compared before falling through to Form1.
                        if (ud.Count > 1 && ud[1].Key==key)
                        {
                            Application.Run(new FrmPcChange(job, myVer));
                            return;
                        }
                        else
                        {
                            if (ud.Count > 2 && ud[2].Key==key)
                            {
                                Application.Run(new FrmPcChange(job, myVer));
                                return;
                            }
                            else
                            {
                                if (ud.Count > 3 && ud[3].Key == key)
                                {
                                    Application.Run(new FrmPcChange(job, myVer));
                                    return;
                                }
                                else
                                {
                                    // No return is needed here because nothing follows this branch
                                    // in Main.
                                    Application.Run(new Form1(job, myVer,""));
                                }
                            }
                        }
                    }                       
                }
                else
                {
                    // Every job sets Ver to the version argument; only job 3 also sets FoodVer.
                    if (job == 0)
                    {
                        NinsyouService.Ver = myVer;
                    }
                    else
                    {

                        if (job == 3)
                        {
                            NinsyouService.Ver = myVer;
                            NinsyouService.FoodVer = myVer;
                        }
                        else
                        {
                            NinsyouService.Ver = myVer;
                        }
                    }
                    // The started program's arguments are built from key, and its file name from
                    // myVer.
                    string param = NinsyouService.GetParam(key, 0);

                    string enzFileName = NinsyouService.GetPg(myVer);
                    try
                    {
                        // Any exception from Process.Start, such as a missing file, is shown as an
                        // error message instead of escaping Main.
                        Process.Start(new ProcessStartInfo()
                        {
                            FileName = enzFileName,
                            Arguments = param
                        });
                    }
                    catch (Exception ex)
                    {
                        NinsyouService.MessgShow("マイスターの起動に失敗しました。\n" + ex.Message, "エラー", false);
                    }
                }
            }
            else
            {

                // This path repeats the launch steps above but without comparing the database
                // active key.
                NinsyouData nd = new NinsyouData();
                //データベースから取得する場合
                nd = NinsyouManager.GetNinsyou(userid);

                //user0とユーザーテーブルを照合し存在していなければノー認証画面へ
                if (userid == "")
                {
                    // An empty user ID decoded from the key opens Form1 instead of starting the
                    // program.
                    Application.Run(new Form1(job, myVer,""));

                    return;
                }
                if (job == 0)
                {
                    NinsyouService.Ver = myVer;
                }
                else
                {

                    if (job == 3)
                    {
                        NinsyouService.Ver = myVer;
                        NinsyouService.FoodVer = myVer;
                    }
                    else
                    {
                        NinsyouService.Ver = myVer;
                    }
                }

                string param = NinsyouService.GetParam(key, 0);
                string enzFileName = NinsyouService.GetPg(myVer);
                try
                {
                    Process.Start(new ProcessStartInfo()
                    {
                        FileName = enzFileName,
                        Arguments = param
                    });
                }
                catch (Exception ex)
                {
                    NinsyouService.MessgShow("マイスターの起動に失敗しました。\n" + ex.Message, "エラー", false);
                }
                return;


            }
        }
        private static bool RunMeister(int runKbn, string Para)
        {
            return true;
        }
    }
}
