/*
 * Hosts six child panels in a tab control and passes the owner's values down to them. Setting
 * IsLoad to true turns on every child's load flag; after that, setting the personal ID updates
 * four panels and setting the history ID updates the inspection, balance and frailty panels. Those
 * two setters send values to children only while this control is loaded, so set IsLoad first. Set
 * YakusokuData, EiyoTargetData, Instruction, MokuhyoAllSet, age, sex, labour and pregnancy before
 * the history ID, because the history-ID setter reads them when it builds the balance data. A
 * double-click in the integrated-history panel is passed on as
 * personalInfoFromPersonalIntegratedHistory.
 */
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;


namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 個人情報
    /// </summary>
    public partial class PersonalInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 個人履歴クリック時オリジナルイベントHandler
        /// </summary>
        /// <param name="PersonalID">個人情報ＩＤ</param>
        /// <param name="HistoryID">履歴データＩＤ</param>
        public delegate void PersonalInfoFromPersonalIntegratedHistoryHandler(int PersonalID, int HistoryID);

        /// <summary>
        /// 個人履歴クリック時オリジナルイベント
        /// </summary>
        public event PersonalInfoFromPersonalIntegratedHistoryHandler personalInfoFromPersonalIntegratedHistory;

        #region インスタンス変数
        /// <summary>
        /// ロード済みフラグ
        /// </summary>
        private bool m_IsLoad = false;

        /// <summary>
        /// 個人ID
        /// </summary>
        private int m_PersonalID = -1;

        /// <summary>
        /// 個人履歴データID
        /// </summary>
        private int m_PersonalHistoryID = -1;

        /// <summary>
        /// 目標栄養比をセットしたかのフラグ
        /// true:セットする。false:セットしない
        /// </summary>
        private bool m_MokuhyoAllSet = false;

        /// <summary>
        /// 食事栄養基準データ
        /// </summary>
        private YakusokuSyokujiSenData pYakusokuData = null;


        /// <summary>
        /// 栄養目標量データ
        /// </summary>
        private EiyoTargetData pEiyoTargetData = null;

        /// <summary>
        ///  計算対象行列
        /// </summary>
        private PersonalBalanceSelectData[] pSelectData = new PersonalBalanceSelectData[6];


        /// <summary>
        /// バランス目標データ
        /// </summary>
        private PersonalBalanceMokuhyouData[] pMokuhyouData = new PersonalBalanceMokuhyouData[6];

        /// <summary>
        /// 保健師・管理栄養士・栄養士のいずれか
        /// </summary>
        private int m_Instruction = 0;

        #endregion インスタンス変数

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PersonalInfo()
        {
            // This must run first: the handler subscription and every forwarding property below
            // use the child controls created here.
            InitializeComponent();

            // Connects the history panel's double-click to the handler at the end of this class,
            // which raises this control's own event.
            this.infoIntegratedHistory1.personalIntegratedHistoryDoubleClick += new InfoIntegratedHistory.PersonalIntegratedHistoryDoubleClickHandler(infoIntegratedHistory1_DoubleClick);

            // Starts each array with six empty placeholder objects; the history-ID setter later
            // replaces both arrays with whatever PersonalBalanse returns.
            for (int i = 0; i < 6; i++)
            {
                pSelectData[i] = new PersonalBalanceSelectData();
                pMokuhyouData[i] = new PersonalBalanceMokuhyouData();
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 約束食事栄養基準データ
        /// </summary>
        public YakusokuSyokujiSenData YakusokuData
        {
            get { return this.pYakusokuData; }
            set { this.pYakusokuData = value; }
        }

        /// <summary>
        /// 健康栄養目標量データ
        /// </summary>
        public EiyoTargetData EiyoTargetData
        {

            get { return this.pEiyoTargetData; }
            set { this.pEiyoTargetData = value; }
        }

        #region 個人ID（get/set)
        /// <summary>
        /// 個人ID（get/set)
        /// </summary>
        public int int個人情報データID
        {
            get { return m_PersonalID; }
            set
            {
                // The value is always stored, but the IsLoad setter never sends it to the
                // children; set it again after IsLoad becomes true, or the panels keep their
                // earlier ID.
                m_PersonalID = value;
                
                if (m_IsLoad)
                {
                    // Only four panels receive the personal ID here; infoBalance1 and
                    // infoInspection1 are not updated by this setter.
                    infoBodyData1.int個人情報データID = m_PersonalID;
                    infoIntakeHistory1.int個人情報データID = m_PersonalID;
                    infoIntegratedHistory1.int個人情報データID = m_PersonalID;
                    infoFlail1.int個人情報データID = m_PersonalID;

                }
            }
        }
        #endregion

        #region 年齢(get/set)
        /// <summary>
        /// 年齢(get/set)
        /// </summary>
        public int int年齢
        {
            // Age, labour, pregnancy and sex have no field of their own here: they are read from
            // and written to infoBalance1, and the history-ID setter passes them to
            // PersonalBalanse.
            get { return infoBalance1.int年齢; }
            set { infoBalance1.int年齢 = value; }
        }
        #endregion

        #region 労作区分(get/set)
        /// <summary>
        /// 労作区分(get/set)
        /// </summary>
        public int int労作
        {
            get { return infoBalance1.int労作; }
            set { infoBalance1.int労作 = value; }
        }
        #endregion

        #region 妊婦区分(get/set)
        /// <summary>
        /// 妊婦区分(get/set)
        /// </summary>
        public int int妊婦加算
        {
            get { return infoBalance1.int妊婦加算; }
            set { infoBalance1.int妊婦加算 = value; }
        }
        #endregion

        #region 性別(get/set)
        /// <summary>
        /// 性別(get/set)
        /// </summary>
        public int int性別
        {
            get { return infoBalance1.int性別; }
            set { infoBalance1.int性別 = value; }
        }
        #endregion

        #region  目標栄養比をセットしたかのフラグ
        /// <summary>
        /// 目標栄養比をセットしたかのフラグ
        /// false:セットしない。true:セットする
        /// </summary>
        public bool MokuhyoAllSet
        {
            // The history-ID setter reads this flag to choose between AllSetMokuhyou and the
            // computed target data. A later change has no effect until the history ID is set
            // again.
            get { return this.m_MokuhyoAllSet; }
            set { this.m_MokuhyoAllSet = value; }
        }
        #endregion

        #region 個人履歴ＩＤ（get/set)
        /// <summary>
        /// 個人履歴ＩＤ（get/set)
        /// </summary>
        public int int履歴データID
        {
            get { return m_PersonalHistoryID; }
            set
            {
                m_PersonalHistoryID = value;
                                if (this.m_IsLoad)
                {
                    // As with the personal ID, nothing is sent while this control is not loaded;
                    // the ID is only stored for later.
                    infoInspection1.int履歴データID = m_PersonalHistoryID;


                    //バランスＵＣの初期設定
                    infoBalance1.YakusokuData = pYakusokuData;
                    infoBalance1.EiyoTargetData = pEiyoTargetData;
                    infoBalance1.Instruction = this.Instruction;
                    infoBalance1.MokuhyoAllSet = this.m_MokuhyoAllSet;

                    //フレイルＵＣの初期設定
                    infoFlail1.YakusokuData = pYakusokuData;
                    infoFlail1.EiyoTargetData = pEiyoTargetData;
                    infoFlail1.Instruction = this.Instruction;
                    infoFlail1.MokuhyoAllSet = this.m_MokuhyoAllSet;
                    // The using block disposes the logic object as soon as both arrays have been
                    // fetched.
                    using (PersonalBalanse pbLogic = new PersonalBalanse())

                    {
                        pbLogic.Age = this.int年齢;
                        pbLogic.Sex = this.int性別;
                        // The labour value is shifted up by one for the logic, so the designer
                        // default of 1 is passed as Rousa 2.
                        pbLogic.Rousa = this.int労作 + 1;
                        pbLogic.Pregnant = this.int妊婦加算;

                        // The pregnant argument is true only when Instruction equals 1; int妊婦加算
                        // goes to the separate Pregnant property.
                        bool pregnant = false;
                        if (this.Instruction == 1)
                        {
                            pregnant = true;
                        }

                        // Both arrays are replaced by the logic results, and the placeholders made
                        // in the constructor are dropped.
                        pSelectData = pbLogic.GetSelectData(this.m_PersonalHistoryID);
                        pMokuhyouData = pbLogic.GetMokuhyouData(this.m_PersonalHistoryID, this.pYakusokuData, this.pEiyoTargetData, pregnant);
                    }

                    //計算対象行列
                    infoBalance1.SelectData = pSelectData;
                    // infoBalance1 and infoFlail1 receive the same array instances, so both hold
                    // references to the same objects.
                    infoFlail1.SelectData = pSelectData;

                    //目標栄養比をセットするかによって、メソッドを制御する

                    //既存のメソッドの使用
                    if (this.m_MokuhyoAllSet)
                    {
                        //目標量上段50%固定
                        infoBalance1.AllSetMokuhyou(m_PersonalHistoryID);
                        // When the flag is set, both panels are given only the history ID through
                        // AllSetMokuhyou, and the fetched pMokuhyouData is not passed to them.
                        infoFlail1.AllSetMokuhyou(m_PersonalHistoryID);
                    }
                    else
                    {
                        //既存のデータをセットする。
                        infoBalance1.MokuhyouData = pMokuhyouData;
                        infoFlail1.MokuhyouData = pMokuhyouData;
                    }

                    // The day ID is reset to 0, and the history ID is sent to both panels last,
                    // after everything else this setter gives them.
                    infoBalance1.MDayId = 0;
                    infoFlail1.MDayId = 0;
                    infoBalance1.int履歴データID = m_PersonalHistoryID;
                    infoFlail1.int履歴データID = m_PersonalHistoryID;
                }
            }
        }
        #endregion

        #region  保健師、管理栄養士、栄養士
        /// <summary>
        /// 保健師、管理栄養士、栄養士
        /// 0:栄養士、1:管理栄養士、2:保健師
        /// </summary>
        public int Instruction
        {
            // Read only inside the history-ID setter, which copies it to both panels and uses it
            // to decide the pregnant argument.
            get
            {
                return this.m_Instruction;
            }
            set
            {
                this.m_Instruction = value;
            }
        }
        #endregion

        #region ロードフラグ（get/set)
        /// <summary>
        /// ロードフラグ（get/set)
        /// </summary>
        public bool IsLoad
        {
            get { return m_IsLoad; }
            set
            {
                // Setting false only updates the local flag; children that were already loaded
                // keep IsLoad true.
                m_IsLoad = value;
                if (m_IsLoad)
                {
                    // All six child panels receive the flag, which also turns on the ID forwarding
                    // in the personal-ID and history-ID setters.
                    infoIntakeHistory1.IsLoad = m_IsLoad;
                    infoIntegratedHistory1.IsLoad = m_IsLoad;
                    infoBodyData1.IsLoad = m_IsLoad;
                    infoBalance1.IsLoad = m_IsLoad;
                    infoFlail1.IsLoad = m_IsLoad;
                    infoInspection1.IsLoad = m_IsLoad;
                }
            }
        }
        #endregion



        #endregion プロパティ

        #region メソッド
        /// <summary>
        /// 個人履歴クリック発生イベント
        /// </summary>
        /// <param name="PersonalId">個人情報ＩＤ</param>
        /// <param name="HistoryDataId">履歴データＩＤ</param>
        private void infoIntegratedHistory1_DoubleClick(int PersonalId, int HistoryDataId)
        {
            // With no subscriber the double-click is ignored; otherwise both IDs are passed on
            // unchanged.
            if (personalInfoFromPersonalIntegratedHistory != null)
            {
                this.personalInfoFromPersonalIntegratedHistory(PersonalId, HistoryDataId);
            }
        }
        #endregion メソッド
    }
}
