using System;
using System.Collections.Generic;
using NutritionPersonalInf;
using NutritionPersonalInf.DLayer;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// Static entry point that reads a counselling record's recommended daily amount for each food
    /// group.
    /// </summary>
    public class FoodEnoughMasterManager
    {
        //指示量を返す
        //戻り値:  List(Double) 
        //[0]食品構成_穀類
        //[1]食品構成_魚介類
        //[2]食品構成_肉類
        //[3]食品構成_卵類
        //[4]食品構成_豆類
        //[5]食品構成_乳類
        //[6]食品構成_いも類
        //[7]食品構成_緑黄色野菜類
        //[8]食品構成_その他の野菜類
        //[9]食品構成_果実類
        //[10]食品構成_砂糖類
        //[11]食品構成_油脂類
        //[12]食品構成_海藻類

        //引数:
        //r_int履歴データID,PersonalHistoryの履歴データID
        //r_mode false : EN設定区分 別の食品構成量を返す
        //       true  :継承
        public static List<double> GetEnoughData(int r_int履歴データID,bool r_mode)
        {
            // The empty list is replaced by whatever the data layer returns.
            List<double> lstValue = new List<double>();

            // The result is true only when this call opened the connection. Keep it so that the
            // connection is closed only by the caller that opened it.
            bool bolOpenDB = DBService.GetConnection();

            // The data layer object is disposed before the connection is closed.
            using (FoodEnoughMasterDL dl = new FoodEnoughMasterDL())
            {
                // The result is indexed as in the table above. Index 12 is 海藻類, so the order
                // differs from the field order in the record classes.
                lstValue = dl.GetEnoughData(r_int履歴データID, r_mode);
            }

            // When the connection was already open, it is left open for the outer caller.
            if (bolOpenDB)
            {
                DBService.DisposeConnection();
            }

            return lstValue;
        }

    }
}
