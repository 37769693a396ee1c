using System;
using System.ComponentModel;
using System.Windows.Forms;

using NutritionManagement.Classes;
using NutritionManagement.Classes.Forms;
using NutritionSearchForm.Forms;
using GrapeCity.Win.Editors;

namespace NutritionManagement.Forms 
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class NutritionMain : Form 
    {
        #region オプション/バージョン表示
        /// <summary>
        /// オプションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOptionCheck_Click(object sender, EventArgs e)
        {
            string strTmp = "";
            // An empty option array leaves the text empty, so the message box shows nothing.
            for (int f4 = 0; f4 < NutritionService.Classes.OptionService.blOption.Length; f4++)
            {
                // Labels are matched by array index, not by case order. An index without a label,
                // such as 11, stops the listing, so no later entries are shown.
                switch (f4)
                {
                    case 0:
                        strTmp += "デモ版でない　　　　：";
                        break;
                    case 1:
                        strTmp += "統計ツール　　　　　：";
                        break;
                    case 2:
                        strTmp += "調理実施指示書　：";
                        break;
                    case 3:
                        strTmp += "発注ツール　　　　　：";
                        break;
                    case 4:
                        strTmp += "栄養指導キット　　 ：";
                        break;
                    case 5:
                        strTmp += "メタボリック　　　 　　：";
                        break;
                    case 6:
                        strTmp += "献立予定表　　　　：";
                        break;
                    case 7:
                        strTmp += "食札　　　　　　　　 ：";
                        break;
                    case 8:
                        strTmp += "献立展開　　　　　 ：";
                        break;
                    case 9:
                        strTmp += "食事バランス　　　　：";
                        break;
                    case 14:
                        strTmp += "報告書　　　　　　　：";
                        break;
                    case 16:
                        strTmp += "特定保健指導　　 ：";
                        break;
                    case 12:
                        strTmp += "ケアマネ　　　　　　　：";
                        break;
                    case 13:
                        strTmp += "トレサビリティ　　　　 ：";
                        break;
                    case 10:
                        strTmp += "一括表示　　　　　 ：";
                        break;
                    case 15:
                        strTmp += "原価　　　　　　　　 ：";
                        break;
                    default:
                        // Setting the counter to the length ends the loop after this pass.
                        f4 = NutritionService.Classes.OptionService.blOption.Length;
                        break;
                }
                // Without this guard, the stop case above would read one past the end of the array
                // and throw.
                if (f4 < NutritionService.Classes.OptionService.blOption.Length)
                {
                    strTmp += NutritionService.Classes.OptionService.blOption[f4].ToString() + "\r\n";
                }
            }
            MessageBox.Show(strTmp);
        }

        #endregion

        // This Dispose repeats the one in NutritionMain.Designer.cs; that copy is the one built.
#if NUTRITIONMAIN_REPEAT
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // components is null when the designer added no components.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif
        
        /// <summary>
        /// 1品献立Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gcTabPage6_Click(object sender, EventArgs e)
        {

        }

        private void foodManagement1_Load(object sender, EventArgs e)
        {

        }

        //献立展開本日
        /// <summary>
        /// 献立展開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopySet_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form on close, so the using block releases it.
            using (CopySearch dlg = new CopySearch())
            {
                dlg.DateFrom = DateTime.Today;
                // MaxValue leaves the end of the copy range open.
                dlg.DateTo = DateTime.MaxValue;
                dlg.FoodKindIdx = 0;
                dlg.MenuName = "";
                dlg.ShowDialog();
            }
        }

        //献立展開献立
        /// <summary>
        /// 献立展開献立
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy2_Click(object sender, EventArgs e)
        {
            // This opens the dialog with the same presets as btnCopySet.
            using (CopySearch dlg = new CopySearch())
            {
                dlg.DateFrom = DateTime.Today;
                dlg.DateTo = DateTime.MaxValue;
                dlg.FoodKindIdx = 0;                
                dlg.MenuName = "";
                dlg.ShowDialog();
            }
        }

        //献立予定表
        /// <summary>
        /// 献立予定表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void foodMenuPlannerItem1_Load(object sender, EventArgs e)
        {

        }

        private void nutritionCSVcontrol2_Load(object sender, EventArgs e)
        {

        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// 移動時移動したフラグを立てる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMove(EventArgs e)
        {
            // The base call comes first so Move handlers still run.
            base.OnMove(e);

            // Moves while the window is hidden set no flag, so they are never passed to the
            // navigation window.
            if (this.Visible)
                moving = true;
        }

        /// <summary>
        /// マウスボタン処理終了時に移動位置およびサイズを更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NutritionMain_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd also fires after a plain resize, so the flag limits syncing to real moves.
            if (moving && NutritionService.Classes.NMService.isNaviDsp)
            {
                if (frmVaviContor != null)
                {
                    frmVaviContor.MainMove(this.Top, this.Left);
                    // The flag stays set while no navigation window exists, so a later ResizeEnd
                    // can still sync it.
                    moving = false;
                }
            }
        }

        /// <summary>
        /// ナビゲートコントロール画面を閉じる
        /// </summary>
        private void NaviClose()
        {
            if (frmVaviContor != null)
            {
                // The reference stays after the window closes itself, so a disposed instance is
                // skipped.
                if (!frmVaviContor.IsDisposed)
                {
                    frmVaviContor.Close();
                }
            }
        }

        /// <summary>
        /// ナビゲートコントロールの処理区分を取得
        /// </summary>
        /// <returns>インスタンスなし：-1 インスタンスあり：処理区分</returns>
        private int NaviGetSyoriKbn()
        {
            // Callers read -1 as no live navigation window.
            int sytm = -1;

            if (frmVaviContor != null)
            {
                if (!frmVaviContor.IsDisposed)
                {
                    sytm = frmVaviContor.SyoriKbn;
                }
            }

            return sytm;
        }

    }
}
