using System.Windows.Forms;
using NutritionService;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 個人の基本的なマスタ情報を扱うコントロール
    /// </summary>
    public partial class PersonalRecord : UserControl {

        #region デリゲートイベント
        /// <summary>
        /// Carries no arguments, so a handler learns only that the picture was clicked and must
        /// read any other state it needs from the control itself. Like the other handlers here, it
        /// is nested in the class, so code outside the class names it as
        /// PersonalRecord.PictureClickedHandler.
        /// </summary>
        public delegate void PictureClickedHandler();

        /// <summary>年齢が変更されたら発生します</summary>
        /// <param name="Age">新しい年齢</param>
        public delegate void PersonalDataAgeChangedHandler(int Age);

        /// <summary>性別が変更されたら発生します</summary>
        /// <param name="Sex">新しい性別</param>
        public delegate void PersonalDataSexChangedHandler(int Sex);

        /// <summary>労作強度変更時に発生します</summary>
        /// <param name="Rousa">新しい労作強度</param>
        public delegate void PersonalDataRousaChangedHandler(int Rousa);

        /// <summary>屡対応状況の妊娠が変更されたら発生します</summary>
        /// <param name="Pregnant">妊娠のステータス（２：あり、１：なし）</param>
        public delegate void PersonalDataPregnantChangedHandler(int Pregnant);

        /// <summary>情報の登録が完了したらスローされる</summary>
        /// <param name="PersonalID">個人ID</param>
        /// <param name="HistoryID">履歴ID</param>
        /// <param name="Instruction">以下を参照してください</param>
        /// <param name="pYakusokuData">食事箋のオプション情報</param>
        /// <param name="pEiyoTargetData">栄養アセスメントの目標情報</param>
        /// <param name="pMokuhyouIn">TrueならDB登録を行う</param>
        public delegate void PersonalDataRegistedHandler(int PersonalID, int HistoryID, int Instruction, YakusokuSyokujiSenData pYakusokuData, EiyoTargetData pEiyoTargetData, bool pMokuhyouIn);

        /// <summary>情報が変更されたらスローする</summary>
        /// <param name="PersonalID">個人ID</param>
        /// <param name="HistoryID">履歴ID</param>
        /// <param name="pYakusokuData">食事箋のオプション情報</param>
        /// <param name="pEiyoTargetData">栄養アセスメントの目標情報</param>
        /// <param name="pMokuhyouIn">TrueならDB登録を行う</param>
        public delegate void PersonalDataChangedHandler(int PersonalID, int HistoryID, int SelectCount, YakusokuSyokujiSenData pYakusokuData, EiyoTargetData pEiyoTargetData, bool pMokuhyouIn);

        #endregion
    }
}
