/*
 * Reads and writes rows of the FlailTargetData table through PosGreService, with each SELECT and
 * UPDATE filtered by DBService.GetWhereGroupCode so that only the current group's rows are
 * touched. The three lookups build SQL text, run a reader, and turn each row into a
 * FlailTargetData object through FillSelectDataRecord. On any exception they log through
 * LogTblManager and return whatever they had built so far, not null. Save walks a list and, for
 * each item, counts existing rows with the same code in the group to choose between an INSERT and
 * an UPDATE. The disposal members follow the IDisposable pattern around one private Component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Npgsql;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionService.DLayer
{
    /// <summary>
    /// フレイル目標データテーブルに関する DataAccess クラス
    /// </summary>
    class FlailTargetDataDL : IDisposable
    {


        #region 検索処理

        /// <summary>
        /// 全レコードを返します
        /// </summary>
        public List<FlailTargetData> GetListItem()
        {
            NpgsqlDataReader dataRecord;
            // A new PosGreService is created for each call, and its GetCommand supplies the
            // command whose reader is consumed below.
            PosGreService PosGreService = new PosGreService();

            string sqlStatement = "";
            // Like GetItem, only the current group's rows are returned, sorted by FlailTargetCode.
            sqlStatement = "SELECT * FROM FlailTargetData WHERE " + DBService.GetWhereGroupCode() + " ORDER BY FlailTargetCode";

            // The list is created before the try block so that the catch can return it: on failure
            // the caller gets the rows read so far, possibly none, and never null.
            List<FlailTargetData> ListFlailTargetData = new List<FlailTargetData>();

            try
            {
                using (dataRecord = PosGreService.GetCommand(sqlStatement).ExecuteReader())
                {
                    while (dataRecord.Read())
                    {
                        FlailTargetData FlailTargetData = new FlailTargetData();

                        // Each row becomes a fresh object from FillSelectDataRecord, so list
                        // entries never share an instance.
                        FlailTargetData = FillSelectDataRecord(dataRecord);
                        ListFlailTargetData.Add(FlailTargetData);
                    }
                    // The reader is closed explicitly here and is also disposed when the using
                    // block ends.
                    dataRecord.Close();
                }

                // An empty table, or a group with no rows, yields an empty list.
                return ListFlailTargetData;
            }
            catch (Exception exc)
            {
                // Only the exception message is logged, tagged with the class's full name and the
                // method name; the exception is not rethrown, so callers cannot tell a failure
                // from an empty result.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exc.Message);
                return ListFlailTargetData;
            }
        }
        /// <summary>
        /// 指定コードの１レコードを返します
        /// </summary>
        public FlailTargetData GetItem(int FlailTargetCode)
        {
            NpgsqlDataReader dataRecord;
            PosGreService PosGreService = new PosGreService();

            string sqlStatement = "SELECT * FROM FlailTargetData ";
            // The code is an int, so it is appended as plain digits; the group filter comes first,
            // and both conditions must hold.
            sqlStatement += " WHERE " + DBService.GetWhereGroupCode() + " AND FlailTargetCode = " + FlailTargetCode;

            // If no row matches, the caller receives this default-constructed object rather than
            // null, so a missing code looks like a record holding default values.
            FlailTargetData FlailTargetData = new FlailTargetData();
            try
            {
                using (dataRecord = PosGreService.GetCommand(sqlStatement).ExecuteReader())
                {
                    // If more than one row matched, each read overwrites the previous one and the
                    // last row returned wins.
                    while (dataRecord.Read())
                    {
                        FlailTargetData = FillSelectDataRecord(dataRecord);
                    }
                    dataRecord.Close();
                }

                return FlailTargetData;
            }
            catch (Exception exc)
            {
                // On failure the default object is returned, or the last row filled before the
                // exception.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exc.Message);
                return FlailTargetData;
            }
        }
        /// <summary>
        /// 指定性別の１レコードを返します
        /// </summary>
        public FlailTargetData GetItem(int Sex, int Age, int ElaborationKbn)
        {
            NpgsqlDataReader dataRecord;
            PosGreService PosGreService = new PosGreService();

            string sqlStatement = "SELECT * FROM FlailTargetData ";
            // All three values must match exactly, together with the group filter; Age is compared
            // for equality, so there is no range lookup, and an Age of 70 finds only a row stored
            // with 70.
            sqlStatement += " WHERE " + DBService.GetWhereGroupCode() + " AND Sex = " + Sex + " AND Age = " + Age + " AND ElaborationKbn = " + ElaborationKbn;

            // As in the code-based lookup, no match leaves this default-constructed object as the
            // result.
            FlailTargetData FlailTargetData = new FlailTargetData();
            try
            {
                using (dataRecord = PosGreService.GetCommand(sqlStatement).ExecuteReader())
                {
                    while (dataRecord.Read())
                    {
                        // With duplicate Sex, Age and ElaborationKbn rows in one group, the last
                        // row read is the one returned.
                        FlailTargetData = FillSelectDataRecord(dataRecord);
                    }
                    dataRecord.Close();
                }

                return FlailTargetData;
            }
            catch (Exception exc)
            {
                // Errors are logged the same way as in the other lookups and never rethrown.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exc.Message);
                return FlailTargetData;
            }
        }
        /// <summary>
        /// DataRecord から１行ID構造体を返します
        /// </summary>
        private FlailTargetData FillSelectDataRecord(NpgsqlDataReader dataRecord)
        {
            // Each column is read by name through a DBService helper that is given a fallback
            // value; the nutrient columns read here are the same set that Save's UPDATE writes, so
            // a record loaded and saved back keeps them. Properties not read here keep whatever
            // the FlailTargetData constructor gives them.
            FlailTargetData FlailTargetData = new FlailTargetData();
            FlailTargetData.FlailTargetCode = DBService.GetInt("FlailTargetCode", 0, dataRecord);
            // Sex is the only column given a fallback of 1; the other integer columns use 0, the
            // doubles use 0 and Name uses an empty string.
            FlailTargetData.Sex = DBService.GetInt("Sex", 1, dataRecord);
            FlailTargetData.Age = DBService.GetInt("Age", 0, dataRecord);
            FlailTargetData.ElaborationKbn = DBService.GetInt("ElaborationKbn", 0, dataRecord);
            FlailTargetData.Name = DBService.GetString("Name", "", dataRecord);
            FlailTargetData.Albumin = DBService.GetDouble("Albumin", 0, dataRecord);
            FlailTargetData.ACholesterol = DBService.GetDouble("ACholesterol", 0, dataRecord);
            FlailTargetData.AHemoglobin = DBService.GetDouble("AHemoglobin", 0, dataRecord);
            FlailTargetData.Calorie = DBService.GetDouble("Calorie", 0, dataRecord);
            FlailTargetData.Protein = DBService.GetDouble("Protein", 0, dataRecord);
            FlailTargetData.Valine = DBService.GetDouble("Valine", 0, dataRecord);
            FlailTargetData.Leucine = DBService.GetDouble("Leucine", 0, dataRecord);
            FlailTargetData.Isoleucin = DBService.GetDouble("Isoleucin", 0, dataRecord);
            FlailTargetData.Calcium = DBService.GetDouble("Calcium", 0, dataRecord);
            FlailTargetData.VitaminD = DBService.GetDouble("VitaminD", 0, dataRecord);
            FlailTargetData.Fat = DBService.GetDouble("Fat", 0, dataRecord);
            FlailTargetData.Carbohydrate = DBService.GetDouble("Carbohydrate", 0, dataRecord);
            FlailTargetData.FattyAcidSaturation = DBService.GetDouble("FattyAcidSaturation", 0, dataRecord);
            FlailTargetData.DocosapentaenoicAcidn6 = DBService.GetDouble("DocosapentaenoicAcidn6", 0, dataRecord);
            FlailTargetData.DocosapentaenoicAcidn3 = DBService.GetDouble("DocosapentaenoicAcidn3", 0, dataRecord);
            FlailTargetData.Cholestrol = DBService.GetDouble("Cholestrol", 0, dataRecord);
            FlailTargetData.DietaryFiberGross = DBService.GetDouble("DietaryFiberGross", 0, dataRecord);
            FlailTargetData.VitaminB1 = DBService.GetDouble("VitaminB1", 0, dataRecord);
            FlailTargetData.VitaminB2 = DBService.GetDouble("VitaminB2", 0, dataRecord);
            FlailTargetData.Niacin = DBService.GetDouble("Niacin", 0, dataRecord);
            FlailTargetData.NiacinEquivalent = DBService.GetDouble("NiacinEquivalent", 0, dataRecord);
            FlailTargetData.VitaminB6 = DBService.GetDouble("VitaminB6", 0, dataRecord);
            FlailTargetData.FolicAcid = DBService.GetDouble("FolicAcid", 0, dataRecord);
            FlailTargetData.VitaminB12 = DBService.GetDouble("VitaminB12", 0, dataRecord);
            FlailTargetData.Piochin = DBService.GetDouble("Piochin", 0, dataRecord);
            FlailTargetData.PantothenicAcid = DBService.GetDouble("PantothenicAcid", 0, dataRecord);
            FlailTargetData.VitaminC = DBService.GetDouble("VitaminC", 0, dataRecord);
            FlailTargetData.RetinolEquivalance = DBService.GetDouble("RetinolEquivalance", 0, dataRecord);
            FlailTargetData.VitaminE = DBService.GetDouble("VitaminE", 0, dataRecord);
            FlailTargetData.VitaminK = DBService.GetDouble("VitaminK", 0, dataRecord);
            FlailTargetData.Magnesium = DBService.GetDouble("Magnesium", 0, dataRecord);
            FlailTargetData.Phosphorus = DBService.GetDouble("Phosphorus", 0, dataRecord);
            FlailTargetData.Chromium = DBService.GetDouble("Chromium", 0, dataRecord);
            FlailTargetData.Moriputen = DBService.GetDouble("Moriputen", 0, dataRecord);
            FlailTargetData.Manganese = DBService.GetDouble("Manganese", 0, dataRecord);
            FlailTargetData.Iron = DBService.GetDouble("Iron", 0, dataRecord);
            FlailTargetData.Copper = DBService.GetDouble("Copper", 0, dataRecord);
            FlailTargetData.Zinc = DBService.GetDouble("Zinc", 0, dataRecord);
            FlailTargetData.Selenium = DBService.GetDouble("Selenium", 0, dataRecord);
            FlailTargetData.Iodine = DBService.GetDouble("Iodine", 0, dataRecord);
            FlailTargetData.Sodium = DBService.GetDouble("Sodium", 0, dataRecord);
            FlailTargetData.Potassium = DBService.GetDouble("Potassium", 0, dataRecord);

            return FlailTargetData;
        }

        #endregion

        #region 保存処理

        /// <summary>
        /// 引数のリストの情報をフレイル目標データテーブルに保存します
        /// </summary>
        /// <param name="BalanceData">フレイル目標データリスト</param>
        /// <returns>保存結果（保存出来たらtrue）</returns>
        public bool Save(List<FlailTargetData> BalanceData)
        {
            // One PosGreService serves the whole batch; each statement gets its own command from
            // it.
            NpgsqlCommand dbCommand;
            PosGreService PosGreService = new PosGreService();
            try
            {
                string sqlStatement;

                // Items are handled one by one, and each statement is executed as soon as it is
                // built. If an item throws, the items before it have already been written, the
                // rest are skipped and the method returns false. An empty list returns true
                // without touching the database.
                foreach (FlailTargetData Item in BalanceData)
                {
                    sqlStatement = "SELECT COUNT(*) FROM FlailTargetData ";
                    // This count uses the same group filter and code as the UPDATE's WHERE clause,
                    // so it decides which of the two statements will find the row.
                    sqlStatement += " WHERE " + DBService.GetWhereGroupCode() + " AND FlailTargetCode = " + Item.FlailTargetCode;
                    dbCommand = PosGreService.GetCommand(sqlStatement);
                    // The scalar result is turned into text and converted by
                    // NMService.ConvertToInt before it is compared with zero.
                    int count = NMService.ConvertToInt(dbCommand.ExecuteScalar().ToString());

                    // The counting command is disposed here because the same variable is reused
                    // for the write command below.
                    dbCommand.Dispose();

                    // A count of 0 leads to an INSERT; any positive count, including duplicates,
                    // leads to an UPDATE.
                    if (count == 0)
                    {
                        // The INSERT has no column list, so the values must appear in exactly the
                        // table's column order; adding or reordering a table column means changing
                        // this sequence.
                        sqlStatement  = "INSERT INTO FlailTargetData ";
                        sqlStatement += "VALUES( ";
                        // The group code text is placed directly before FlailTargetCode with no
                        // comma added here, so the output of GetSqlGroupCode must carry its own
                        // separator.
                        sqlStatement += DBService.GetSqlGroupCode();
                        sqlStatement += Item.FlailTargetCode;
                        sqlStatement += ", " + Item.Sex;
                        sqlStatement += ", " + Item.Age;
                        sqlStatement += ", " + Item.ElaborationKbn;
                        // Name is the only value bound as a parameter; the placeholder is filled
                        // at the point where the write command is created.
                        sqlStatement += ", @Name";
                        sqlStatement += ", " + Item.Albumin;
                        sqlStatement += ", " + Item.ACholesterol;
                        sqlStatement += ", " + Item.AHemoglobin;
                        sqlStatement += ", " + Item.Calorie;
                        sqlStatement += ", " + Item.Protein;
                        sqlStatement += ", " + Item.Valine;
                        sqlStatement += ", " + Item.Leucine;
                        sqlStatement += ", " + Item.Isoleucin;
                        // From here on the INSERT writes many columns, such as CaloriekJ, Moisture
                        // and the tocopherols, that FillSelectDataRecord never reads and the
                        // UPDATE never changes, so they keep their values from insertion.
                        sqlStatement += ", " + Item.CaloriekJ;
                        sqlStatement += ", " + Item.Moisture;
                        sqlStatement += ", " + Item.AminoAcidProtein;
                        sqlStatement += ", " + Item.Fat;
                        sqlStatement += ", " + Item.Triacylglycerol;
                        sqlStatement += ", " + Item.FattyAcidSaturation;
                        sqlStatement += ", " + Item.FattyAcidMonobalency;
                        sqlStatement += ", " + Item.FattyAcidPolyvalence;
                        sqlStatement += ", " + Item.Cholestrol;
                        sqlStatement += ", " + Item.Carbohydrate;
                        sqlStatement += ", " + Item.Choavlm;
                        sqlStatement += ", " + Item.HighDietaryFiberWaterSolubility;
                        sqlStatement += ", " + Item.LowDietaryFiberWaterSolubility;
                        sqlStatement += ", " + Item.DietaryFiberInsolubility;
                        sqlStatement += ", " + Item.DietaryFiberGross;
                        sqlStatement += ", " + Item.Ash;
                        sqlStatement += ", " + Item.Sodium;
                        sqlStatement += ", " + Item.Potassium;
                        sqlStatement += ", " + Item.Calcium;
                        sqlStatement += ", " + Item.Magnesium;
                        sqlStatement += ", " + Item.Phosphorus;
                        sqlStatement += ", " + Item.Iron;
                        sqlStatement += ", " + Item.Zinc;
                        sqlStatement += ", " + Item.Copper;
                        sqlStatement += ", " + Item.Manganese;
                        sqlStatement += ", " + Item.Iodine;
                        sqlStatement += ", " + Item.Selenium;
                        sqlStatement += ", " + Item.Chromium;
                        sqlStatement += ", " + Item.Moriputen;
                        sqlStatement += ", " + Item.CarotinAlpha;
                        sqlStatement += ", " + Item.CarotinBeta;
                        sqlStatement += ", " + Item.Criptokisantin;
                        sqlStatement += ", " + Item.BetaCarotinEquivalence;
                        sqlStatement += ", " + Item.Retinol;
                        sqlStatement += ", " + Item.Carotin;
                        sqlStatement += ", " + Item.RetinolEquivalance;
                        sqlStatement += ", " + Item.VitaminD;
                        sqlStatement += ", " + Item.TocopherolAlpha;
                        sqlStatement += ", " + Item.TocopherolBeta;
                        sqlStatement += ", " + Item.TocopherolGamma;
                        sqlStatement += ", " + Item.TocopherolDelta;
                        sqlStatement += ", " + Item.VitaminE;
                        sqlStatement += ", " + Item.VitaminK;
                        sqlStatement += ", " + Item.VitaminB1;
                        sqlStatement += ", " + Item.VitaminB2;
                        sqlStatement += ", " + Item.Niacin;
                        sqlStatement += ", " + Item.NiacinEquivalent;
                        sqlStatement += ", " + Item.VitaminB6;
                        sqlStatement += ", " + Item.VitaminB12;
                        sqlStatement += ", " + Item.FolicAcid;
                        sqlStatement += ", " + Item.PantothenicAcid;
                        sqlStatement += ", " + Item.Piochin;
                        sqlStatement += ", " + Item.VitaminC;
                        sqlStatement += ", " + Item.SaltSuitableQuantity;
                        sqlStatement += ", " + Item.Alc;
                        sqlStatement += ", " + Item.Nitra;
                        sqlStatement += ", " + Item.Thebrn;
                        sqlStatement += ", " + Item.Caffn;
                        sqlStatement += ", " + Item.Tan;
                        sqlStatement += ", " + Item.Polyphent;
                        sqlStatement += ", " + Item.Aceac;
                        sqlStatement += ", " + Item.CookingOil;
                        sqlStatement += ", " + Item.Oa;
                        sqlStatement += ", " + Item.Sugariness;
                        // GetSqlInsertAdd supplies the trailing values after Sugariness and before
                        // the closing parenthesis.
                        sqlStatement += DBService.GetSqlInsertAdd();
                        sqlStatement += ");";
                    }
                    else
                    {
                        // The UPDATE rewrites only the nutrient columns; FlailTargetCode, Sex,
                        // Age, ElaborationKbn and Name of an existing row stay as stored, and
                        // changing them in the item has no effect.
                        sqlStatement = "UPDATE  FlailTargetData SET ";
                        sqlStatement += " Albumin      = " + Item.Albumin;
                        sqlStatement += ",ACholesterol = " + Item.ACholesterol;
                        sqlStatement += ",AHemoglobin  = " + Item.AHemoglobin;
                        sqlStatement += ",Calorie = " + Item.Calorie;
                        sqlStatement += ",Protein = " + Item.Protein;
                        sqlStatement += ",Valine = " + Item.Valine;
                        sqlStatement += ",Leucine = " + Item.Leucine;
                        sqlStatement += ",Isoleucin = " + Item.Isoleucin;
                        sqlStatement += ",Calcium = " + Item.Calcium;
                        sqlStatement += ",VitaminD = " + Item.VitaminD;
                        sqlStatement += ",Fat = " + Item.Fat;
                        sqlStatement += ",Carbohydrate = " + Item.Carbohydrate;
                        sqlStatement += ",FattyAcidSaturation = " + Item.FattyAcidSaturation;
                        sqlStatement += ",DocosapentaenoicAcidn6 = " + Item.DocosapentaenoicAcidn6;
                        sqlStatement += ",DocosapentaenoicAcidn3 = " + Item.DocosapentaenoicAcidn3; 
                        sqlStatement += ",Cholestrol = " + Item.Cholestrol;
                        sqlStatement += ",DietaryFiberGross   = " + Item.DietaryFiberGross;
                        // The tab characters inside these strings are only whitespace in the SQL
                        // text and do not change the statement.
                        sqlStatement += ",VitaminB1 \t\t= " + Item.VitaminB1;
                        sqlStatement += ",VitaminB2 \t\t= " + Item.VitaminB2;
                        sqlStatement += ",Niacin \t\t= " + Item.Niacin;
                        sqlStatement += ",NiacinEquivalent\t = " + Item.NiacinEquivalent;
                        sqlStatement += ",VitaminB6 \t\t= " + Item.VitaminB6;
                        sqlStatement += ",FolicAcid \t\t= " + Item.FolicAcid;
                        sqlStatement += ",VitaminB12 \t\t= " + Item.VitaminB12;
                        sqlStatement += ",Piochin \t\t= " + Item.Piochin;
                        sqlStatement += ",PantothenicAcid \t= " + Item.PantothenicAcid;
                        sqlStatement += ",VitaminC \t\t= " + Item.VitaminC;
                        sqlStatement += ",RetinolEquivalance \t= " + Item.RetinolEquivalance;
                        sqlStatement += ",VitaminE \t\t= " + Item.VitaminE;
                        sqlStatement += ",VitaminK \t\t= " + Item.VitaminK;
                        sqlStatement += ",Magnesium \t\t= " + Item.Magnesium;    
                        sqlStatement += ",Phosphorus \t\t= " + Item.Phosphorus ;  
                        sqlStatement += ",Chromium \t\t= " + Item.Chromium   ;  
                        sqlStatement += ",Moriputen \t\t= " + Item.Moriputen  ;  
                        sqlStatement += ",Manganese \t\t= " + Item.Manganese  ;  
                        sqlStatement += ",Iron \t\t= " + Item.Iron       ;  
                        sqlStatement += ",Copper \t\t= " + Item.Copper     ;  
                        sqlStatement += ",Zinc \t\t= " + Item.Zinc       ;  
                        sqlStatement += ",Selenium\t\t = " + Item.Selenium   ;  
                        sqlStatement += ",Iodine \t\t= " + Item.Iodine     ;  
                        sqlStatement += ",Sodium \t\t= " + Item.Sodium     ;  
                        sqlStatement += ",Potassium \t\t= " + Item.Potassium  ;                          
                        // Every row in the group with this code is updated, so if the count was 2,
                        // both rows receive the same values.
                        sqlStatement += " WHERE " + DBService.GetWhereGroupCode() + " AND FlailTargetCode = " + Item.FlailTargetCode;
                    }
                    // The write command is built from whichever statement was chosen above and
                    // disposed right after it runs.
                    using (dbCommand = PosGreService.GetCommand(sqlStatement))
                    {
                        // Only the INSERT text contains the @Name placeholder, so the parameter is
                        // added on that path alone.
                        if (count == 0)
                        {
                            // A null Name is stored as an empty string.
                            dbCommand.Parameters.AddWithValue("@Name", Item.Name ?? "");
                        }
                        dbCommand.ExecuteNonQuery();
                    }
                }

                // True is returned only after every item's statement has executed without an
                // exception.
                return true;
            }
            catch (Exception exc)
            {
                // The failure is logged with the class and method name, and the result false tells
                // the caller that some items may not have been written.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, exc.Message);
                return false;
            }
        }
        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// クラス内で宣言される全てのリソース（Component等）を開放する処理
        /// </summary>
        public void Dispose()
        {
            // The managed resources are released on this explicit path; suppressing finalization
            // then stops the finalizer from running for an object that is already cleaned up.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// デストラクタ、Disposeメソッドからのみ呼ばれるように設計される
        /// </summary>
        /// <param name="disposing">内部で宣言されたリソースを開放するかどうか</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls to Dispose do nothing after the first.
            if (!disposed)
            {
                // The component is disposed only when called from Dispose(); from the finalizer it
                // is left alone, because other managed objects may already have been finalized.
                if (disposing)
                {
                    //クラス内のリソースを開放
                    component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// デストラクタ、GCにより破棄された際は、他のオブジェクト等への参照を持っていると予測されるためfalseを指定
        /// </summary>
        ~FlailTargetDataDL()
        {
            // The finalizer passes false, so it only sets the flag and does not touch the
            // component.
            Dispose(false);
        }

        /// <summary>
        /// クラス内のリソース（Component等）及びクラス内で宣言されたリソースを開放を管理するフラグ
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// The component is created with each instance and is the only resource this class
        /// releases.
        /// </summary>
        private Component component = new Component();

        #endregion
    }
}
