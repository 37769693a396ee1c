/*
 * Shows a modal message dialog whose text comes from XMLService by message code, and can also
 * offer a list of print choices. Each public static overload writes the shared static fields
 * (prSelect, type, message and sometimes SettingKbn) and builds a new form. It left-aligns long
 * text, fills or hides the print combo through PrSelectSet, and then calls ShowDialog. The Load
 * handler reads those statics to place the buttons and pick the icon. The OK and Cancel handlers
 * write result, showChk and SetSelect back into statics, which the overload reads once ShowDialog
 * returns. ShowDialogMessageErr also ends the application after the dialog closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using System.Drawing;
using System.Globalization;

namespace NutritionService.Forms
{
    public partial class DisplayMessage : Form
    {
        /// <summary>
        /// These statics carry data between the static overloads and the form instance. message and
        /// type are written before ShowDialog and read in Load; result and showChk are written by
        /// the button handlers and read after ShowDialog returns. Because they are shared, they
        /// hold the values of only one dialog at a time.
        /// </summary>
        private static string message;
        private static MessageType type;
        private static bool result;
        private static bool showChk;

        /// <summary>
        /// 印刷選択
        /// </summary>
        private static int prSelect;

        /// <summary>
        /// 印刷選択のセッタ、ゲッタ
        /// </summary>
        public static int PrSelect
        {
            get { return DisplayMessage.prSelect; }
            set { DisplayMessage.prSelect = value; }
        }



        public DisplayMessage()
        {
            // This changes the whole thread's UI culture, and the change stays in effect after the
            // dialog closes. It is set before InitializeComponent reads the image list through
            // ComponentResourceManager.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
            InitializeComponent();
        }

        /// <summary>
        /// 印刷選択
        /// </summary>
        private static int setSelect;

        /// <summary>
        /// 印刷選択のセッタ、ゲッタ
        /// </summary>
        public static int SetSelect
        {
            get { return DisplayMessage.setSelect; }
            set { DisplayMessage.setSelect = value; }
        }

        /// <summary>
        /// Only the overload that takes a setting argument writes this. Every other call reuses the
        /// value left by the last such call, and PrSelectSet reads it to choose a list.
        /// </summary>
        private static int settingKbn;

        public static int SettingKbn
        {
            get { return DisplayMessage.settingKbn; }
            set { DisplayMessage.settingKbn = value; }
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayMessage_Load(object sender, EventArgs e)
        {
            // Load runs inside ShowDialog, after the calling overload has set message, type and
            // the label alignment. Clearing result here keeps a true value from an earlier dialog
            // from being returned.
            result = false;
            lblMessage.Text = message;
            //センタリング
            Point OkOnly = new Point(140, 155);
            Point YesNoOk = new Point(105, 155);
            Point YesNoCancel = new Point(190, 155);
            Point LonglenOk = new Point(290, 185);
            //メッセージ種別により表示を決定
            switch (type)
            {
                //インフォメーション
                case MessageType.Information:
                    btnOk.Location = OkOnly;
                    btnOk.Text = "OK";
                    btnCancel.Visible = false;
                    picMsgImage.Image = imgMessageList.Images["imgInformation"];
                    break;
                //警告
                case MessageType.Exclamation:
                    btnOk.Location = OkOnly;
                    btnOk.Text = "OK";
                    btnCancel.Visible = false;
                    picMsgImage.Image = imgMessageList.Images["imgExclamation"];
                    break;
                //エラー
                case MessageType.Error:
                    btnOk.Location = OkOnly;
                    btnOk.Text = "OK ";
                    btnCancel.Visible = false;
                    picMsgImage.Image = imgMessageList.Images["imgError"];
                    break;
                //選択
                case MessageType.Confirmation:
                    // Confirmation is the only type that keeps btnCancel visible. A type not
                    // handled in this switch keeps the designer layout: both buttons show &OK and
                    // &Cancel, and no icon is set.
                    btnOk.Location = YesNoOk;
                    btnCancel.Location = YesNoCancel;
                    btnOk.Text = "はい";
                    btnCancel.Text = "いいえ";
                    picMsgImage.Image = imgMessageList.Images["imgConfirmation"];
                    break;
                //選択
                case MessageType.Longlen:
                    btnOk.Location = LonglenOk;
                    btnOk.Text = "承認して使用する";
                    btnCancel.Visible = false;
                    picMsgImage.Image = imgMessageList.Images["imgInformation"];
                    break;
            }
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // 帳票でない通常メッセージにする　0は加工
            if (PrSelect > 0)
            {
                // SetSelect is an index into whichever list PrSelectSet loaded, so its meaning
                // depends on PrSelect and SettingKbn. Index 0 is " 栄養成分統計グラフ" for PrSelect 13 with
                // SettingKbn 0, but " 一日栄養成分統計グラフ" for PrSelect 11 with SettingKbn 0. When
                // PrSelect is 0, SetSelect keeps its previous value.
                SetSelect = cobPrSelect.SelectedIndex;
            }
            //再表示するかチェックを取得
            showChk = chkShow.Checked;
            // The static result is the only way the caller learns the outcome, because the form is
            // not kept after ShowDialog returns.
            result = true;
            //ダイアログを閉じる
            this.Close();
        }

        /// <summary>
        /// Cancelボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            // Only the two buttons set result. Closing the form any other way leaves result at
            // false, as cleared in Load.
            result = false;
            //ダイアログを閉じる
            this.Close();
        }

        // 印刷の場合に選択するメッセージフォームを返す
        public static int ShowDialogMessage(int Select, string msgCode, MessageType msgType, int ShowChk)
        {
            // Unlike the bool overloads, this one shows chkShow. It returns 1 for OK with the box
            // checked, 0 for OK unchecked, and -1 for Cancel or any other way of closing.
            prSelect = Select;
            //無理してる感じ
            int CallResult = -1;

            //メッセージ種別を反映
            type = msgType;

            //メッセージ取得
            message = XMLService.GetXmlMessage(msgCode);

            //メッセージボックス宣言
            DisplayMessage dspMg = new DisplayMessage();

            //メッセージ文字列が20文字を超えていたら前詰めに変更
            if (message.Length > 20)
            {
                dspMg.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                dspMg.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }

            //印刷フラグを見てセットするコンボの中身を決める
            dspMg.PrSelectSet(dspMg);

            dspMg.chkShow.Visible = true;
            dspMg.chkShow.Enabled = true;

            //ダイアログ表示
            dspMg.ShowDialog();
            //OKかを判定
            if (result)
            {
                // showChk is refreshed only by OK, which is the only path that reaches this check.
                if (showChk)
                {
                    CallResult = 1;
                }
                else
                {
                    CallResult = 0;
                }
            }
            else
            {
                CallResult = -1;
            }

            return CallResult;
        }

        /// <summary>
        /// Returns true when the Demo option flag is set. Otherwise it shows message I3032 as
        /// information and returns false.
        /// </summary>
        public static Boolean ChkMusyou()
        {
            Boolean result = true;

            if (!OptionService.blOption[(int)OptionType.Demo])
            {
                ShowDialogMessage(0, "I3032", MessageType.Information);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// メッセージ表示（メッセージ返す）
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="msgType">メッセージ種別</param>
        /// <returns></returns>
        public static bool ShowDialogMessage(int Select, string msgCode, MessageType msgType)
        {
            //印刷画面か
            prSelect = Select;

            //メッセージ種別を反映
            type = msgType;

            //メッセージ取得
            message = XMLService.GetXmlMessage(msgCode);

            //メッセージボックス宣言
            DisplayMessage dspMg = new DisplayMessage();

            //メッセージ文字列が20文字を超えていたら前詰めに変更
            if (message.Length > 20)
            {
                dspMg.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                dspMg.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }

            //印刷フラグを見てセットするコンボの中身を決める
            dspMg.PrSelectSet(dspMg);

            dspMg.chkShow.Visible = false;
            dspMg.chkShow.Enabled = false;

            //ダイアログ表示
            dspMg.ShowDialog();
            // result is read after the modal ShowDialog returns, so it reflects the button pressed
            // in this dialog: true for OK, false otherwise.
            return result;

        }

        /// <summary>
        /// メッセージ表示（メッセージ返す）
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="msgType">メッセージ種別</param>
        /// <returns></returns>
        public static bool ShowDialogMessage(int Select, int setting, string msgCode, MessageType msgType)
        {
            //印刷画面か
            SettingKbn = setting;
            //印刷画面か
            prSelect = Select;


            //メッセージ種別を反映
            type = msgType;

            //メッセージ取得
            message = XMLService.GetXmlMessage(msgCode);

            //メッセージボックス宣言
            DisplayMessage dspMg = new DisplayMessage();

            //メッセージ文字列が20文字を超えていたら前詰めに変更
            if (message.Length > 20)
            {
                dspMg.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                dspMg.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }

            //印刷フラグを見てセットするコンボの中身を決める
            dspMg.PrSelectSet(dspMg);

            dspMg.chkShow.Visible = false;
            dspMg.chkShow.Enabled = false;

            //ダイアログ表示
            dspMg.ShowDialog();
            return result;

        }

        /// <summary>
        /// メッセージ表示（メッセージ返す）
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="msgType">メッセージ種別</param>
        /// <returns></returns>
        public static bool ShowDialogMessage(int Select, string addMessge, string msgCode, MessageType msgType)
        {
            //印刷画面か
            prSelect = Select;

            //メッセージ種別を反映
            type = msgType;

            //メッセージ取得
            message = addMessge + "\r\n" + XMLService.GetXmlMessage(msgCode);

            //メッセージボックス宣言
            DisplayMessage dspMg = new DisplayMessage();

            //メッセージ文字列が20文字を超えていたら前詰めに変更
            if (message.Length > 20)
            {
                // The 20-character test counts the whole combined text, including the two
                // characters of \r\n. A 3-character addMessge and a 16-character message total 21
                // and switch to left alignment.
                dspMg.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                dspMg.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }

            //印刷フラグを見てセットするコンボの中身を決める
            dspMg.PrSelectSet(dspMg);

            dspMg.chkShow.Visible = false;
            dspMg.chkShow.Enabled = false;

            //ダイアログ表示
            dspMg.ShowDialog();
            return result;

        }

        /// <summary>
        /// メッセージ表示（印刷選択なし）
        /// </summary>
        public static bool ShowDialogMessage(string msgCode, MessageType msgType)
        {
            // Passing 0 makes PrSelectSet hide the print combo and its label.
            return ShowDialogMessage(0, msgCode, msgType);
        }

        /// <summary>
        /// メッセージ表示（印刷選択なし、メッセージの後に追加文）
        /// </summary>
        public static bool ShowDialogMessage(string msgCode, MessageType msgType, string addMessage)
        {
            // Overload resolution picks the version with addMessage last, so the extra text is
            // appended after the looked-up message rather than placed before it.
            return ShowDialogMessage(0, msgCode, msgType, addMessage);
        }

        /// <summary>
        /// メッセージ表示（印刷選択が null なら印刷選択なし）
        /// </summary>
        public static bool ShowDialogMessage(int? Select, string msgCode, MessageType msgType)
        {
            // A null Select is treated as 0, meaning no print selection.
            return ShowDialogMessage(Select ?? 0, msgCode, msgType);
        }

        /// <summary>
        /// メッセージ表示（OKのみ）
        /// </summary>
        public static bool ShowDialogMessage(int Select, string msgCode)
        {
            // Always shows the Information layout with the OK button only.
            return ShowDialogMessage(Select, msgCode, MessageType.Information);
        }

        /// <summary>
        /// メッセージ表示（メッセージ返さない）
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="msgType">メッセージ種別</param>
        /// <returns></returns>
        public static void ShowDialogMessage2(int Select, string msgCode, MessageType msgType)
        {
            //印刷画面か
            prSelect = Select;

            //メッセージ種別を反映
            type = msgType;

            //メッセージ取得
            message = XMLService.GetXmlMessage(msgCode);

            //メッセージボックス宣言
            DisplayMessage dspMg = new DisplayMessage();
            //サイズを変える
            dspMg.AutoSize = true;
            // With AutoSize on the label, panel and form, the label sizes itself to the text and
            // the containers grow to hold it, instead of keeping the designer's fixed 270 by 110
            // label.
            dspMg.pnlMessage.AutoSize = true;
            dspMg.lblMessage.AutoSize = true;

            //メッセージ文字列が20文字を超えていたら前詰めに変更
            if (message.Length > 20)
            {
                dspMg.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                dspMg.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }

            //印刷フラグを見てセットするコンボの中身を決める
            dspMg.PrSelectSet(dspMg);

            dspMg.chkShow.Visible = false;
            dspMg.chkShow.Enabled = false;

            //ダイアログ表示
            dspMg.ShowDialog();

        }

        /// <summary>
        /// メッセージ表示（メッセージ返す）
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="msgType">メッセージ種別</param>
        /// <returns></returns>
        public static bool ShowDialogMessage(int Select, string msgCode, MessageType msgType, string addMessage)
        {
            //印刷画面か
            prSelect = Select;

            //メッセージ種別を反映
            type = msgType;

            //メッセージ取得
            message = XMLService.GetXmlMessage(msgCode);
            // Unlike the addMessge overload, the extra text follows the looked-up message.
            message = message + "\r\n" + addMessage;

            //メッセージボックス宣言
            DisplayMessage dspMg = new DisplayMessage();

            //メッセージ文字列が20文字を超えていたら前詰めに変更
            if (message.Length > 20)
            {
                dspMg.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                dspMg.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }

            //印刷フラグを見てセットするコンボの中身を決める
            dspMg.PrSelectSet(dspMg);

            dspMg.chkShow.Visible = false;
            dspMg.chkShow.Enabled = false;

            //ダイアログ表示
            dspMg.ShowDialog();
            return result;

        }


        /// <summary>
        /// メッセージ表示（メッセージ返す）
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="msgType">メッセージ種別</param>
        /// <returns></returns>
        public static bool ShowDialogMessageErr(string msgCode, MessageType msgType, string addMessage)
        {
            //メッセージ種別を反映
            type = msgType;

            //メッセージ取得
            message = XMLService.GetXmlMessage(msgCode);
            // prSelect is not set here, so PrSelectSet uses the value left by the previous call.
            // The length test below counts this fixed closing text as well, so the message is
            // always left-aligned.
            message = message + "\r\n" + addMessage + "\r\n" + "\r\n栄養マイスターを終了します。ネットワーク接続を確認後、再起動してください。";

            //メッセージボックス宣言
            DisplayMessage dspMg = new DisplayMessage();

            //メッセージ文字列が20文字を超えていたら前詰めに変更
            if (message.Length > 20)
            {
                dspMg.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
                dspMg.lblMessage.Padding = new Padding(15, 0, 10, 0);
            }

            //印刷フラグを見てセットするコンボの中身を決める
            dspMg.PrSelectSet(dspMg);

            dspMg.chkShow.Visible = false;
            dspMg.chkShow.Enabled = false;

            //ダイアログ表示
            dspMg.ShowDialog();

            //エラーがあるので異常終了させる
            NMService.isErrorEnd = true;
            // The caller name is built with no separator, giving
            // "NutritionService.Forms.DisplayMessageShowDialogMessageErr".
            DBService.EndSyori("NutritionService.Forms.DisplayMessage" + System.Reflection.MethodBase.GetCurrentMethod().Name, "ネットワーク接続エラー");

            // Application.Exit returns normally, so the caller still receives result and keeps
            // running until control returns to the message loop.
            Application.Exit();
            return result;

        }

        // 印刷画面でコンボの中身を代える
        private void PrSelectSet(DisplayMessage dsp)
        {
            // メッセージのみならスルー
            if (PrSelect == 0)
            {
                // With PrSelect 0, both the combo and its prompt label are hidden, and no
                // SelectedIndex is set.
                dsp.cobPrSelect.Enabled = false;
                dsp.cobPrSelect.Visible = false;
                lblPrSelect.Visible = false;
                return;
            }
            // 印刷確認なら中身を入れる
            string[] prSelect = {" 一日栄養成分統計グラフ", " 栄養成分統計グラフ", " 食品群別摂取量対比グラフ"," 食品群別使用量集計表"
                                 ," 食品群別栄養量表", " 食品群別荷重平均成分表", " 献立表", " 献立栄養成分集計表", " 栄養成分詳細表"
                                 , " 食品別使用量集計表", " 一食毎人数指定食品集計表", " 一品毎人数指定食品集計表" };
            string[] prSangou = { " 一日栄養成分統計グラフ", " 栄養成分統計グラフ" };
            string[] prSyu = { " 食品群別摂取量対比グラフ", " 食品群別使用量集計表", " 食品群別栄養量表", " 食品群別荷重平均成分表" };
            string[] prHin = { " 栄養成分統計グラフ", " 食品群別摂取量対比グラフ", " 食品群別使用量集計表", " 食品群別栄養量表", " 食品群別荷重平均成分表", " 献立栄養成分集計表", " 栄養成分詳細表", " 食品別使用量集計表", " 一品毎人数指定食品集計表" };
            string[] prKin = { " 栄養成分統計グラフ" };

            // PrSelect here is the static property; the local array named prSelect above only
            // shadows the field's name. PrSelect 11 and 12 share the same lists, and SettingKbn 0,
            // 1 or 2 picks which list is loaded.
            switch (PrSelect)
            {
                case 11:
                case 12:

                    switch (SettingKbn)
                    {
                        case 0:
                            dsp.cobPrSelect.Items.AddRange(prSelect);
                            break;
                        case 1:
                            dsp.cobPrSelect.Items.AddRange(prSangou);
                            break;
                        case 2:
                            dsp.cobPrSelect.Items.AddRange(prSyu);
                            break;
                        default:
                            break;
                    }
                    break;
                case 13:
                    switch (SettingKbn)
                    {
                        case 0:
                            dsp.cobPrSelect.Items.AddRange(prHin);
                            break;
                        case 1:
                            dsp.cobPrSelect.Items.AddRange(prKin);
                            break;
                        case 2:
                            dsp.cobPrSelect.Items.AddRange(prSyu);
                            break;
                        default:
                            break;
                    }
                    break;

            }

            // When a list was loaded, this preselects its first entry, so SetSelect becomes 0
            // unless the user picks another item before pressing OK.
            dsp.cobPrSelect.SelectedIndex = 0;
        }

        private void lblPrSelect_Click(object sender, EventArgs e)
        {

        }
    }

}
