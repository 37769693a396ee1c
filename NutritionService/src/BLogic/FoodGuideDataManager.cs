/*
 * Thin service methods for food guide data, each backed by FoodGuideDataDL: a listing driven by a
 * FoodGuideData argument, saving one record or a list, computing a list of values from menu
 * material rows, and looking up an image path for a type and value. Each creates the data-layer
 * object in a using block and returns its result as is. The call is wrapped in
 * DBService.GetConnection and a DisposeConnection that runs only when GetConnection returned true.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class FoodGuideDataManager
    {


        /// <summary>
        /// 全パターンのデータ一覧を取得する
        /// (WebAPI用の仕様です。通常は使用しません)
        /// </summary>
        /// <returns></returns>
        public static List<FoodGuideData> GetList(FoodGuideData rFoodGuideData)
        {
            List<FoodGuideData> rValue = new List<FoodGuideData>();
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideDataDL fgdDL = new FoodGuideDataDL())
            {

                // The argument goes to the data layer unchanged as the query input, and the
                // resulting list is returned as built there.
                rValue = fgdDL.GetList(rFoodGuideData);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return rValue;
        }
        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="foodGuideData"></param>
        /// <returns></returns>
        public static bool Save(FoodGuideData rFoodGuideData)
        {
            // Holds the success flag returned by FoodGuideDataDL.Save for this one record.
            bool bflg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideDataDL fgdDL = new FoodGuideDataDL())
            {

                bflg = fgdDL.Save(rFoodGuideData);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return bflg;
        }

        /// <summary>
        /// Hands the whole list to the data layer in one call under a single connection, rather
        /// than calling the single-record Save once per item.
        /// </summary>
        public static bool Save(List<FoodGuideData> rFoodGuideDataList)
        {
            bool bflg = false;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideDataDL fgdDL = new FoodGuideDataDL())
            {

                bflg = fgdDL.Save(rFoodGuideDataList);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return bflg;
        }


        /// <summary>
        /// 
        /// 概要：「現在の栄養合計値」に対応するランク値と、その際の「影響度リスト」を返しま
        /// す。
        /// 内容：
        /// １．「現在の栄養合計値」から、対応する栄養指標リストを「順番に」取り出し、以下２～４を繰り返す。
        /// ２．栄養指標（リスト要素）が上側閾値、下側閾値を超えていなかったら、ランクスコアに１を加算。
        /// ３．合計値が、上側/下側閾値を超えていたら、影響度リストに「影響度レベル　or null」を格納。
        /// ４．全栄養指標のループが終了したら、ランクスコア/影響度リストを返す。
        /// 参考：
        /// FoodGuideManager.GetRankValue()メソッドと類似。
        /// </summary>
        /// <param name="OneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public static List<Double> GetValue(List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
            List<Double> rList = new List<Double>();
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideDataDL fgdDL = new FoodGuideDataDL())
            {

                // The rank and influence computation described above happens in
                // FoodGuideDataDL.GetValue; this method only manages the connection around it.
                rList = fgdDL.GetValue(rOneItemMenuMeterialMaster);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return rList;
        }


        public static string GetImagePath(Int32 type, double value)
        {
            string path = "";
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodGuideDataDL fgdDL = new FoodGuideDataDL())
            {

                // type and value are forwarded as they are; FoodGuideDataDL.GetImagePath chooses
                // the path and its result replaces the initial value.
                path = fgdDL.GetImagePath(type, value);

            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return path;
        }
    }
}
