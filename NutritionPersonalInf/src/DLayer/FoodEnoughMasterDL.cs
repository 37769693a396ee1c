/// <summary>
/// 食品不足データレイヤクラスです。
/// </summary>
#region 名前空間の参照

using System;
using System.Collections.Generic;

using Npgsql;

using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;

#endregion

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// 食品不足データレイヤクラスです。
    /// </summary>
    class FoodEnoughMasterDL : IDisposable
    {
        /// <summary>
        /// 食品不足フラグ取得メソッドです。
        /// </summary>
        /// <param name="r_int履歴データID">履歴データID</param>
        /// <param name="r_mode">True:朝昼夕 False:朝夕</param>
        /// <returns>食品ベース</returns>
        public List<double> GetEnoughData(int r_int履歴データID, bool r_mode)
        {
            int int_i = 0;

            //レベル数
            int Value = 13;
            // Value is the number of classification slots: 13 by default, 17 when r_mode is true.
            // A classification ID n in 1..Value adds into data[n - 1].
            if (r_mode) Value = 17;

            //エネルギ
            int int_energy = 0;

            List<double> data = new List<double>();

            // Every slot starts at 0 so the loop below can add into any index, and the list always
            // has Value entries, even when nothing was consumed.
            for (int_i = 0; int_i < Value; int_i++)
            {
                data.Add(0);
            }

            // These are the ingredients recorded for this history. The same call sets int_energy
            // through its out parameter, and that value later divides every scaled slot.
            List<OneItemMenuMeterialMaster> MeterialList = InfoIntakeDataManager.GetMeterial(r_int履歴データID, true, out int_energy);
            foreach (OneItemMenuMeterialMaster wk_data in MeterialList)
            {
                FoodEnoughMaster tmpData = GetItem(wk_data.FoodNumber);

                // Classification IDs outside 1..Value are skipped, including 14 to 17 when r_mode
                // is false.
                if (tmpData.食品過不足分類ID <= Value && tmpData.食品過不足分類ID > 0)
                {
                    // IDs 14 to 17 add the calorie figure that FoodIngredientTomatoManager gives
                    // for the consumed quantity, and are skipped when that lookup returns null.
                    // IDs 1 to 13 add the consumed quantity itself, so an ingredient with ID 3 and
                    // 50 consumed adds 50 to data[2].
                    if (tmpData.食品過不足分類ID > 13)
                    {
                        FoodIngredientTomato data1 = FoodIngredientTomatoManager.GetItem(wk_data.FoodNumber);
                        data1 = FoodIngredientTomatoManager.GetItem(data1, wk_data.QuantityConsumed);
                        if (data1 != null)
                        {
                            data[tmpData.食品過不足分類ID - 1] += data1.Calorie;
                        }
                    }
                    else
                    {
                        data[tmpData.食品過不足分類ID - 1] += wk_data.QuantityConsumed;
                    }
                }
            }

            YakusokuSyokujiSenData yakuSokuData = new YakusokuSyokujiSenData();

            using (YakusokuSyokujiSenDataDL yakuSokuDl = new YakusokuSyokujiSenDataDL())
            {
                // The plan row is fetched with the history ID and 1. Its 食品構成 fields supply the
                // divisors for the first 13 slots.
                yakuSokuData = yakuSokuDl.GetItem(r_int履歴データID, 1);

                // Without a plan, or with zero energy, every slot is reset to 0 and returned. This
                // keeps int_energy from being used as a divisor when it is 0.
                if (yakuSokuData == null || int_energy == 0)
                {
                    for (int_i = 0; int_i < Value; int_i++)
                    {
                        data[int_i] = 0;
                    }
                    return data;
                }

                // Each of the first 13 slots becomes sum × 100 ÷ energy ÷ planned amount, rounded
                // to one decimal with MathService.Round. For example, 300 with energy 2000 and a
                // planned 1.5 gives 300 × 100 ÷ 2000 = 15, then 15 ÷ 1.5 = 10.0. A planned amount
                // of 0 sets the slot to 0 instead of dividing.
                if (yakuSokuData.食品構成00g != 0)
                {
                    data[0] = MathService.Round(data[0] * 100 / int_energy / yakuSokuData.食品構成00g, 1);
                }
                else
                {
                    data[0] = 0;
                }
                if (yakuSokuData.食品構成05g != 0)
                {
                    data[1] = MathService.Round(data[1] * 100 / int_energy / yakuSokuData.食品構成05g, 1);
                }
                else
                {
                    data[1] = 0;
                }
                if (yakuSokuData.食品構成06g != 0)
                {
                    data[2] = MathService.Round(data[2] * 100 / int_energy / yakuSokuData.食品構成06g, 1);
                }
                else
                {
                    data[2] = 0;
                }
                if (yakuSokuData.食品構成07g != 0)
                {
                    data[3] = MathService.Round(data[3] * 100 / int_energy / yakuSokuData.食品構成07g, 1);
                }
                else
                {
                    data[3] = 0;
                }
                // The slot-to-field pairing does not follow field number order: slot 4 uses 04g,
                // slot 6 uses 01g and slot 11 uses 02g. Each block must keep its own field when
                // edited.
                if (yakuSokuData.食品構成04g != 0)
                {
                    data[4] = MathService.Round(data[4] * 100 / int_energy / yakuSokuData.食品構成04g, 1);
                }
                else
                {
                    data[4] = 0;
                }
                if (yakuSokuData.食品構成08g != 0)
                {
                    data[5] = MathService.Round(data[5] * 100 / int_energy / yakuSokuData.食品構成08g, 1);
                }
                else
                {
                    data[5] = 0;
                }
                if (yakuSokuData.食品構成01g != 0)
                {
                    data[6] = MathService.Round(data[6] * 100 / int_energy / yakuSokuData.食品構成01g, 1);
                }
                else
                {
                    data[6] = 0;
                }
                if (yakuSokuData.食品構成09g != 0)
                {
                    data[7] = MathService.Round(data[7] * 100 / int_energy / yakuSokuData.食品構成09g, 1);
                }
                else
                {
                    data[7] = 0;
                }
                if (yakuSokuData.食品構成10g != 0)
                {
                    data[8] = MathService.Round(data[8] * 100 / int_energy / yakuSokuData.食品構成10g, 1);
                }
                else
                {
                    data[8] = 0;
                }
                if (yakuSokuData.食品構成12g != 0)
                {
                    data[9] = MathService.Round(data[9] * 100 / int_energy / yakuSokuData.食品構成12g, 1);
                }
                else
                {
                    data[9] = 0;
                }
                if (yakuSokuData.食品構成11g != 0)
                {
                    data[10] = MathService.Round(data[10] * 100 / int_energy / yakuSokuData.食品構成11g, 1);
                }
                else
                {
                    data[10] = 0;
                }
                if (yakuSokuData.食品構成02g != 0)
                {
                    data[11] = MathService.Round(data[11] * 100 / int_energy / yakuSokuData.食品構成02g, 1);
                }
                else
                {
                    data[11] = 0;
                }
                if (yakuSokuData.食品構成03g != 0)
                {
                    data[12] = MathService.Round(data[12] * 100 / int_energy / yakuSokuData.食品構成03g, 1);
                }
                else
                {
                    data[12] = 0;
                }
            }

            // Slots 13 to 16, filled only when r_mode is true, are returned as accumulated
            // calories without this scaling.
            return data;
        }

        /// <summary>
        /// 食品不足フラグ取得メソッドです。
        /// </summary>
        /// <param name="r_FoodNumber">食品番号</param>
        /// <returns>食品ベース</returns>
        public FoodEnoughMaster GetItem(string r_FoodNumber)
        {
            // The food number is turned into a food ID by FoodIngredientManager.GetFoodId before
            // the lookup. Only the first matching row is used, and no match returns a new
            // FoodEnoughMaster with its field defaults.
            using (NpgsqlCommand cm = new PosGreService().GetCommand(
                "SELECT * FROM PrFoodShortageMaster WHERE FoodId = "
                + FoodIngredientManager.GetFoodId(r_FoodNumber).ToString()))
            using (NpgsqlDataReader dtr = cm.ExecuteReader())
            {
                FoodEnoughMaster objReturn = new FoodEnoughMaster();

                if (dtr.HasRows)
                {
                    dtr.Read();
                    objReturn = FillDataRecord(dtr);
                }
                dtr.Close();
                return objReturn;
            }
        }

        /// <summary>
        /// 事項ベースにデータセットするメソッドです。
        /// </summary>
        /// <param name="dataRecord">レコード情報</param>
        /// <returns>データセットした事項ベースクラス</returns>
        private FoodEnoughMaster FillDataRecord(
            NpgsqlDataReader dataRecord)
        {
            // Both fields are read by column name via DBService.GetInt with 0 passed as the
            // default. The reader must already be on a row.
            FoodEnoughMaster objReturn = new FoodEnoughMaster();

            objReturn.食品ID = DBService.GetInt("FoodId", 0, dataRecord);
            objReturn.食品過不足分類ID = DBService.GetInt("FoodClassificationId", 0, dataRecord);

            return objReturn;
        }
        #region IDisposable メンバ

        /// <summary>
        /// This is the only object Dispose releases. Commands and readers here are scoped to using
        /// blocks.
        /// </summary>
        private System.ComponentModel.Component component
            = new System.ComponentModel.Component();
        private bool disposed = false;

        /// <summary>
        /// Dispose処理です。
        /// </summary>
        public void Dispose()
        {
            // このオブジェクト参照してる。。かも。
            // 他にDisposeを呼んでもらうように指示
            Dispose( true );
            // Finalizerを抑制。
            // 他のオブジェクト参照してるかもしれないし。
            // 理由は、コレクターの負荷軽減
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Destructor（Finalizer）です。
        /// プログラマが意識するのはこのメソッドの存在のみ。
        /// Destructorは決定論的に呼ばれない。
        /// DestructorはC++と異なり、スレッドセーフではない。
        /// </summary>
        ~FoodEnoughMasterDL()
        {
            // リソース(コンポーネント)の解放を行う
            Dispose( false );
        }

        /// <summary>
        /// Dispose処理です。
        /// 
        /// 責任を全うします。
        /// </summary>
        /// <param name="disposing">解放フラグ</param>
        private void Dispose( bool disposing )
        {
            // Repeated calls do nothing once disposed is set.
            if ( !disposed )
            {
                // This is false on the finalizer path, where the component is not touched.
                if ( disposing )
                {
                    // 他のオブジェクト参照している場合は、
                    // このクラスを参照しているオブジェクトのDisposeを
                    // コールしてください。
                    component.Dispose();
                }
                disposed = true;
            }
        }

        #endregion
    }
}
