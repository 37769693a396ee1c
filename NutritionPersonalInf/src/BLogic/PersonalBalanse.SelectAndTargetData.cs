/*
 * Builds the six-row data sets for the nutrition balance screen. GetSelectData starts every row
 * with a fixed pattern of 41 selection flags and lets PersonalReportDataManager fill them from the
 * database. GetMokuhyouData fills 41 target slots per row from NutritionControlBalnceClass
 * calculations, from confirmed Yakusoku and EiyoTarget data, or from the database. Both loaders
 * use GroupCode, and the target calculation reads Sex, Age, Rousa and Pregnant at call time, so
 * callers set those first. Each database read opens the shared connection only if it was closed
 * and closes it again afterwards, and disposal releases the one Component the instance holds.
 */
using System;

using NutritionService;
using NutritionService.Classes;

using NutritionControlsBalance.UserControlClasses;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// 栄養バランス画面
    /// </summary>
    internal partial class PersonalBalanse : IDisposable
    {
        #region Fields
        /// <summary>
        /// グループ
        /// </summary>
        private string GroupCode = NMService.isGroupId;
        /// <summary>
        /// 性別 0=男性,1=女性
        /// </summary>
        private int sex = 1;
        /// <summary>
        /// 年齢
        /// </summary>
        private int age = 30;
        /// <summary>
        /// 労作
        /// </summary>
        private int rousa = 2;
        /// <summary>
        /// 妊娠
        /// </summary>
        private int pregnant = 0;

        #endregion Fields

        #region Properties

        /// <summary>
        /// 性別
        /// </summary>
        public int Sex
        {
            get
            {
                return this.sex;
            }
            set
            {
                // Stored without range checks. The value reaches the calculation only on the next
                // GetMokuhyouData call, where it becomes tBC.Sex; the field comment gives 0 for
                // male and 1 for female, with 1 as the default.
                this.sex = value;
            }
        }

        /// <summary>
        /// 年代
        /// </summary>
        public int Age
        {
            get
            {
                return this.age;
            }
            set
            {
                // Stored as given, default 30, and passed unchanged to tBC.Age when targets are
                // calculated.
                this.age = value;
            }
        }

        /// <summary>
        /// 労作
        /// </summary>
        public int Rousa
        {
            get
            {
                return this.rousa;
            }
            set
            {
                // Stored as given, default 2, and handed to tBC.Rousa; any accepted range is
                // decided by NutritionControlBalnceClass, not here.
                this.rousa = value;
            }
        }

        /// <summary>
        /// 妊娠
        /// </summary>
        public int Pregnant
        {
            get
            {
                return this.pregnant;
            }
            set
            {
                // Stored as given, default 0, and handed to tBC.Pregnant during target
                // calculation.
                this.pregnant = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// インスタンス
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// 既にリリースしていたら true を、リリース前なら false です
        /// </summary>
        private bool disposed = false;
        #region Methods


        /// <summary>
        /// データロード
        /// </summary>
        public NutritionPersonalInf.BObject.PersonalBalanceSelectData[] GetSelectData(int r_ID)
        {
            BObject.PersonalBalanceSelectData[] resData;
            // Six rows, one per history day; the database manager receives this array as input and
            // its returned array becomes the result.
            resData = new BObject.PersonalBalanceSelectData[6];
            for (int i = 0; i < 6; i++)
            {
                resData[i] = new BObject.PersonalBalanceSelectData();
                // The row index doubles as the history-day ID, so row 3 carries 履歴日ID 3.
                resData[i].履歴日ID = i;
                // Default flag pattern, identical for all six rows: slots 00, 02, 03, 04, 09, 11,
                // 18, 24 and 29 start selected and the other 32 of the 41 slots start cleared.
                // This is the state handed to the database manager below.
                resData[i].選択00 = true;
                resData[i].選択01 = false;
                resData[i].選択02 = true;
                resData[i].選択03 = true;
                resData[i].選択04 = true;
                resData[i].選択05 = false;
                resData[i].選択06 = false;
                resData[i].選択07 = false;
                resData[i].選択08 = false;
                resData[i].選択09 = true;
                resData[i].選択10 = false;
                resData[i].選択11 = true;
                resData[i].選択12 = false;
                resData[i].選択13 = false;
                resData[i].選択14 = false;
                resData[i].選択15 = false;
                resData[i].選択16 = false;
                resData[i].選択17 = false;
                resData[i].選択18 = true;
                resData[i].選択19 = false;
                resData[i].選択20 = false;
                resData[i].選択21 = false;
                resData[i].選択22 = false;
                resData[i].選択23 = false;
                resData[i].選択24 = true;
                resData[i].選択25 = false;
                resData[i].選択26 = false;
                resData[i].選択27 = false;
                resData[i].選択28 = false;
                resData[i].選択29 = true;
                resData[i].選択30 = false;
                resData[i].選択31 = false;
                resData[i].選択32 = false;
                resData[i].選択33 = false;
                resData[i].選択34 = false;
                resData[i].選択35 = false;
                resData[i].選択36 = false;
                resData[i].選択37 = false;
                resData[i].選択38 = false;
                resData[i].選択39 = false;
                resData[i].選択40 = false;
            }

            // DB接続が閉じていたら開く
            bool wasClose = DBService.GetConnection();

            // wasClose is true when GetConnection had to open the connection. The close below
            // therefore runs only for a connection this method opened, and a connection the caller
            // already had open stays open.
            using (var sDB = new PersonalReportDataManager())
            {
                // DBリスト取得
                resData = sDB.GetSelectData(GroupCode, r_ID, resData);
            }

            // DB接続を復元
            if (wasClose)
            {
                // Runs after the using block has disposed the data manager, returning the
                // connection to the closed state it had before the call.
                DBService.DisposeConnection();
            }
            // The array returned by the manager, which need not be the one built above.
            return resData;
        }

        /// <summary>
        /// 目標値データロード
        /// </summary>
        public NutritionPersonalInf.BObject.PersonalBalanceMokuhyouData[] GetMokuhyouData(int r_ID,
            BObject.YakusokuSyokujiSenData YakusokuData, BObject.EiyoTargetData EiyoTargetData, bool DbRead)
        {
            BObject.PersonalBalanceMokuhyouData[] resData;
            // Same six-row layout as GetSelectData, with every row starting at zero in all 41
            // target slots. Any slot no branch below writes keeps 0; 目標値37 to 目標値40 are never
            // written in any path.
            resData = new BObject.PersonalBalanceMokuhyouData[6];
            for (int i = 0; i < 6; i++)
            {
                resData[i] = new BObject.PersonalBalanceMokuhyouData();
                resData[i].履歴日ID = i;
                resData[i].目標値00 = 0;
                resData[i].目標値01 = 0;
                resData[i].目標値02 = 0;
                resData[i].目標値03 = 0;
                resData[i].目標値04 = 0;
                resData[i].目標値05 = 0;
                resData[i].目標値06 = 0;
                resData[i].目標値07 = 0;
                resData[i].目標値08 = 0;
                resData[i].目標値09 = 0;
                resData[i].目標値10 = 0;
                resData[i].目標値11 = 0;
                resData[i].目標値12 = 0;
                resData[i].目標値13 = 0;
                resData[i].目標値14 = 0;
                resData[i].目標値15 = 0;
                resData[i].目標値16 = 0;
                resData[i].目標値17 = 0;
                resData[i].目標値18 = 0;
                resData[i].目標値19 = 0;

                resData[i].目標値20 = 0;
                resData[i].目標値21 = 0;
                resData[i].目標値22 = 0;
                resData[i].目標値23 = 0;
                resData[i].目標値24 = 0;
                resData[i].目標値25 = 0;
                resData[i].目標値26 = 0;
                resData[i].目標値27 = 0;
                resData[i].目標値28 = 0;
                resData[i].目標値29 = 0;

                resData[i].目標値30 = 0;
                resData[i].目標値31 = 0;
                resData[i].目標値32 = 0;
                resData[i].目標値33 = 0;
                resData[i].目標値34 = 0;
                resData[i].目標値35 = 0;
                resData[i].目標値36 = 0;
                resData[i].目標値37 = 0;
                resData[i].目標値38 = 0;
                resData[i].目標値39 = 0;

                resData[i].目標値40 = 0;

                // A fresh calculator is created and disposed for each row. Its inputs do not
                // depend on i, so all six rows receive the same targets.
                using (var tBC = new NutritionControlBalnceClass())
                {

                    // 自動計算する
                    {
                        // The four inputs must be set before CalicurateTarget; the computed values
                        // are read from the tBC properties afterwards.
                        tBC.Sex = Sex;
                        tBC.Age = Age;
                        tBC.Rousa = Rousa;
                        tBC.Pregnant = Pregnant;
                        // Runs in every path, even when its results are later replaced by
                        // confirmed or database values.
                        tBC.CalicurateTarget();

                        // 確定された栄養目標のnullチェックと、DB読み込みの際は、保存されてない目標値を呼ぶのを阻止
                        if (YakusokuData != null&DbRead)
                        {
                            // DbRead with confirmed Yakusoku data: energy and the three
                            // macronutrients come from Yakusoku, and 目標値01 keeps its zero. For
                            // example, a 目標エネルギー of 1800 puts 1800 into 目標値00 of each row.
                            resData[i].目標値00 = YakusokuData.目標エネルギー;
                            resData[i].目標値02 = 0;
                            resData[i].目標値02 = YakusokuData.基準たんぱく質g;
                            resData[i].目標値03 = YakusokuData.基準脂質g;
                            resData[i].目標値04 = YakusokuData.基準炭水化物g;

                            // With EiyoTarget data, its 32 values 目標値00 to 目標値31 shift five places
                            // into slots 05 to 36, so EiyoTargetData.目標値00 lands in 目標値05 and
                            // 目標値31 lands in 目標値36.
                            if (EiyoTargetData != null)
                            {
                                resData[i].目標値05 = EiyoTargetData.目標値00;
                                resData[i].目標値06 = EiyoTargetData.目標値01;
                                resData[i].目標値07 = EiyoTargetData.目標値02;
                                resData[i].目標値08 = EiyoTargetData.目標値03;
                                resData[i].目標値09 = EiyoTargetData.目標値04;
                                resData[i].目標値10 = EiyoTargetData.目標値05;
                                resData[i].目標値11 = EiyoTargetData.目標値06;
                                resData[i].目標値12 = EiyoTargetData.目標値07;
                                resData[i].目標値13 = EiyoTargetData.目標値08;
                                resData[i].目標値14 = EiyoTargetData.目標値09;
                                resData[i].目標値15 = EiyoTargetData.目標値10;
                                resData[i].目標値16 = EiyoTargetData.目標値11;
                                resData[i].目標値17 = EiyoTargetData.目標値12;
                                resData[i].目標値18 = EiyoTargetData.目標値13;
                                resData[i].目標値19 = EiyoTargetData.目標値14;

                                resData[i].目標値20 = EiyoTargetData.目標値15;
                                resData[i].目標値21 = EiyoTargetData.目標値16;
                                resData[i].目標値22 = EiyoTargetData.目標値17;
                                resData[i].目標値23 = EiyoTargetData.目標値18;
                                resData[i].目標値24 = EiyoTargetData.目標値19;
                                resData[i].目標値25 = EiyoTargetData.目標値20;
                                resData[i].目標値26 = EiyoTargetData.目標値21;
                                resData[i].目標値27 = EiyoTargetData.目標値22;
                                resData[i].目標値28 = EiyoTargetData.目標値23;
                                resData[i].目標値29 = EiyoTargetData.目標値24;

                                resData[i].目標値30 = EiyoTargetData.目標値25;
                                resData[i].目標値31 = EiyoTargetData.目標値26;
                                resData[i].目標値32 = EiyoTargetData.目標値27;
                                resData[i].目標値33 = EiyoTargetData.目標値28;
                                resData[i].目標値34 = EiyoTargetData.目標値29;
                                resData[i].目標値35 = EiyoTargetData.目標値30;
                                resData[i].目標値36 = EiyoTargetData.目標値31;
                            }
                            else
                            {
                                // Without EiyoTarget data, slots 05 to 36 come from the
                                // calculator, while slots 00 to 04 keep the Yakusoku values set
                                // above.
                                resData[i].目標値05 = tBC.飽和脂肪酸;
                                resData[i].目標値06 = tBC.n6系脂肪酸;
                                resData[i].目標値07 = tBC.n3系脂肪酸;
                                resData[i].目標値08 = tBC.ｺﾚｽﾃﾛｰﾙ;

                                resData[i].目標値09 = tBC.食物繊維総量;
                                resData[i].目標値10 = tBC.ビタミンB1;
                                resData[i].目標値11 = tBC.ビタミンB2;
                                resData[i].目標値12 = tBC.ナイアシン;
                                resData[i].目標値13 = tBC.ナイアシン当量;
                                resData[i].目標値14 = tBC.ビタミンB6;
                                resData[i].目標値15 = tBC.葉酸;
                                resData[i].目標値16 = tBC.ビタミンB12;
                                resData[i].目標値17 = tBC.ビオチン;
                                resData[i].目標値18 = tBC.パントテン酸;
                                resData[i].目標値19 = tBC.ビタミンC;

                                resData[i].目標値20 = tBC.レチノール当量;
                                resData[i].目標値21 = tBC.ビタミンE;
                                resData[i].目標値22 = tBC.ビタミンD;
                                resData[i].目標値23 = tBC.ビタミンK;
                                resData[i].目標値24 = tBC.マグネシウム;
                                resData[i].目標値25 = tBC.カルシウム;
                                resData[i].目標値26 = tBC.リン;
                                resData[i].目標値27 = tBC.クロム;
                                resData[i].目標値28 = tBC.モリブデン;
                                resData[i].目標値29 = tBC.マンガン;

                                resData[i].目標値30 = tBC.鉄;
                                resData[i].目標値31 = tBC.銅;
                                resData[i].目標値32 = tBC.亜鉛;
                                resData[i].目標値33 = tBC.セレン;
                                resData[i].目標値34 = tBC.ヨウ素;
                                resData[i].目標値35 = tBC.ナトリウム;
                                resData[i].目標値36 = tBC.カリウム;
                            }
                        }
                        else
                        {
                            // Reached when DbRead is false or no Yakusoku data was given. A
                            // negative r_ID skips this block and leaves every slot of the row at
                            // zero.
                            if (r_ID >= 0)
                            {
                                // Start from the calculated targets for slots 00 to 36, with 目標値01
                                // fixed at zero; the Yakusoku block below may overwrite parts of
                                // this.
                                resData[i].目標値00 = tBC.エネルギー;
                                resData[i].目標値01 = 0;
                                resData[i].目標値02 = tBC.たんぱく質;
                                resData[i].目標値03 = tBC.脂質;
                                resData[i].目標値04 = tBC.炭水化物;
                                resData[i].目標値05 = tBC.飽和脂肪酸;
                                resData[i].目標値06 = tBC.n6系脂肪酸;
                                resData[i].目標値07 = tBC.n3系脂肪酸;
                                resData[i].目標値08 = tBC.ｺﾚｽﾃﾛｰﾙ;

                                resData[i].目標値09 = tBC.食物繊維総量;
                                resData[i].目標値10 = tBC.ビタミンB1;
                                resData[i].目標値11 = tBC.ビタミンB2;
                                resData[i].目標値12 = tBC.ナイアシン;
                                resData[i].目標値13 = tBC.ナイアシン当量;
                                resData[i].目標値14 = tBC.ビタミンB6;
                                resData[i].目標値15 = tBC.葉酸;
                                resData[i].目標値16 = tBC.ビタミンB12;
                                resData[i].目標値17 = tBC.ビオチン;
                                resData[i].目標値18 = tBC.パントテン酸;
                                resData[i].目標値19 = tBC.ビタミンC;

                                resData[i].目標値20 = tBC.レチノール当量;
                                resData[i].目標値21 = tBC.ビタミンE;
                                resData[i].目標値22 = tBC.ビタミンD;
                                resData[i].目標値23 = tBC.ビタミンK;
                                resData[i].目標値24 = tBC.マグネシウム;
                                resData[i].目標値25 = tBC.カルシウム;
                                resData[i].目標値26 = tBC.リン;
                                resData[i].目標値27 = tBC.クロム;
                                resData[i].目標値28 = tBC.モリブデン;
                                resData[i].目標値29 = tBC.マンガン;

                                resData[i].目標値30 = tBC.鉄;
                                resData[i].目標値31 = tBC.銅;
                                resData[i].目標値32 = tBC.亜鉛;
                                resData[i].目標値33 = tBC.セレン;
                                resData[i].目標値34 = tBC.ヨウ素;
                                resData[i].目標値35 = tBC.ナトリウム;
                                resData[i].目標値36 = tBC.カリウム;
                                // Confirmed Yakusoku data is applied here even without DbRead,
                                // replacing energy and the three macronutrients. The calculated
                                // values in slots 05 to 36 stay unless EiyoTarget data is also
                                // present.
                                if (YakusokuData != null)
                                {
                                    resData[i].目標値00 = YakusokuData.目標エネルギー;
                                    resData[i].目標値01 = 0;
                                    resData[i].目標値02 = YakusokuData.基準たんぱく質g;
                                    resData[i].目標値03 = YakusokuData.基準脂質g;
                                    resData[i].目標値04 = YakusokuData.基準炭水化物g;
                                    if (EiyoTargetData != null)
                                    {
                                        // In this branch EiyoTarget indices map differently from
                                        // the DbRead branch: 00 to 07 go to slots 05 to 12, slot
                                        // 13 is set to zero, and 08 to 30 go to slots 14 to 36, so
                                        // EiyoTargetData.目標値31 is not read here. For example,
                                        // EiyoTargetData.目標値08 lands in 目標値14 here but in 目標値13 in
                                        // the branch above.
                                        resData[i].目標値05 = EiyoTargetData.目標値00;
                                        resData[i].目標値06 = EiyoTargetData.目標値01;
                                        resData[i].目標値07 = EiyoTargetData.目標値02;
                                        resData[i].目標値08 = EiyoTargetData.目標値03;


                                        resData[i].目標値09 = EiyoTargetData.目標値04;
                                        resData[i].目標値10 = EiyoTargetData.目標値05;
                                        resData[i].目標値11 = EiyoTargetData.目標値06;
                                        resData[i].目標値12 = EiyoTargetData.目標値07;
                                        resData[i].目標値13 = 0;
                                        resData[i].目標値14 = EiyoTargetData.目標値08;
                                        resData[i].目標値15 = EiyoTargetData.目標値09;
                                        resData[i].目標値16 = EiyoTargetData.目標値10;
                                        resData[i].目標値17 = EiyoTargetData.目標値11;
                                        resData[i].目標値18 = EiyoTargetData.目標値12;
                                        resData[i].目標値19 = EiyoTargetData.目標値13;

                                        resData[i].目標値20 = EiyoTargetData.目標値14;
                                        resData[i].目標値21 = EiyoTargetData.目標値15;
                                        resData[i].目標値22 = EiyoTargetData.目標値16;
                                        resData[i].目標値23 = EiyoTargetData.目標値17;
                                        resData[i].目標値24 = EiyoTargetData.目標値18;
                                        resData[i].目標値25 = EiyoTargetData.目標値19;
                                        resData[i].目標値26 = EiyoTargetData.目標値20;
                                        resData[i].目標値27 = EiyoTargetData.目標値21;
                                        resData[i].目標値28 = EiyoTargetData.目標値22;
                                        resData[i].目標値29 = EiyoTargetData.目標値23;


                                        resData[i].目標値30 = EiyoTargetData.目標値24;
                                        resData[i].目標値31 = EiyoTargetData.目標値25;
                                        resData[i].目標値32 = EiyoTargetData.目標値26;
                                        resData[i].目標値33 = EiyoTargetData.目標値27;
                                        resData[i].目標値34 = EiyoTargetData.目標値28;
                                        resData[i].目標値35 = EiyoTargetData.目標値29;
                                        resData[i].目標値36 = EiyoTargetData.目標値30;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //目標値用DBから読み込むオプションが立っている時
            if (DbRead)
            {
                // The database read needs a non-negative r_ID. With a negative one, the in-memory
                // targets are returned even when DbRead is set.
                if (r_ID >= 0)
                {
                    // DB接続が閉じていたら開く
                    bool wasClose = DBService.GetConnection();
                    // The manager receives the array built above and its result replaces resData,
                    // so database values win wherever the manager writes them.
                    using (var sDB = new PersonalReportDataManager())
                    {
                        // DBリスト取得
                        resData = sDB.GetMokuhyouData(GroupCode, r_ID, resData);
                    }
                    // DB接続を復元
                    if (wasClose)
                    {
                        // Closes only a connection opened by the GetConnection call above.
                        DBService.DisposeConnection();
                    }
                }
            }

            // Six rows, each with 履歴日ID equal to its index.
            return resData;
        }

        #endregion Methods

        #region Interfaces

        /// <summary>
        ///  すべてのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Passing true releases the Component. SuppressFinalize then keeps the finalizer from
            // running, since cleanup is already done.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// すべてのリソースを解放します。
        /// </summary>
        private void Dispose(bool disposing)
        {
            // 2回リリースを防ぎます
            if (!disposed)
            {
                // Only the Dispose() path passes true. From the finalizer the Component is left
                // alone, because it may already have been finalized.
                if (disposing)
                {
                    // The Component is the only object this class releases.
                    component.Dispose();
                }

                // ここで、解放は終了しました
                disposed = true;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~PersonalBalanse()
        {
            // Passes false, so the finalizer only marks the instance disposed. It runs only if
            // Dispose() was never called.
            Dispose(false);

        }

        #endregion Interfaces
    }
}
