/*
 * Holds one food entry, either a raw ingredient or a food additive as chosen by ProductType, with
 * its classification, rates, weight, cost and flags. Besides these scalar fields it carries four
 * nested objects and two lists: one of allergy records and one of FoodAdditiveUsage rows, which is
 * the element type that FoodAdditiveUsageManager.GetFoodAdditiveUsageList returns. The
 * parameterless constructor fills every member with an empty or zero value. The second constructor
 * copies the members of an existing instance.
 */
using System;
using System.Collections.Generic;

namespace AltaLor
{
    public class FoodIngredient
    {
        /// <summary>
        /// 食品原材料区分
        /// 0: 全てのデータ
        /// 1: 原材料
        /// 2: 食品添加物
        /// </summary>
        public int ProductType { get; set; }

        /// <summary>
        /// 食材ID
        /// </summary>
        public int FoodId { get; set; }

        /// <summary>
        /// 食材番号
        /// </summary>
        public string FoodNumber { get; set; }

        /// <summary>
        /// 食材名
        /// </summary>
        public string FoodName { get; set; }

        /// <summary>
        /// 和名
        /// </summary>
        public string FoodDisp { get; set; }

        /// <summary>
        /// 原料
        /// </summary>
        public string IngredientName { get; set; }

        /// <summary>
        /// フリガナ
        /// </summary>
        public string Furigana { get; set; }

        /// <summary>
        /// 原産地
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// 食材大分類コード
        /// </summary>
        public int MajorClassificationId{ get; set; }

        /// <summary>
        /// 食材係数コード
        /// </summary>
        public int MinorClassificationId { get; set; }

        /// <summary>
        /// 食材大分類名称
        /// </summary>
        public string MajorClassifiName { get; set; }

        /// <summary>
        /// 廃棄率
        /// </summary>
        public Double ScrappageRate { get; set; }

        /// <summary>
        /// 調理重量変化率
        /// </summary>
        public Double WeightChangeRate { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        public Double Weight { get; set; }

        /// <summary>
        /// 原価
        /// </summary>
        public Double Cost { get; set; }

        /// <summary>
        /// 遺伝子組換え識別
        /// 0：なし、1：あり
        /// </summary>
        public int Gmo { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string Bikou { get; set; }

        /// <summary>
        /// 調理重量変化率出典
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// 未使用フラグ
        /// </summary>
        public bool NotUse { get; set; }

        /// <summary>
        /// アレルギー有無
        /// 0: なし
        /// 1: あり
        /// </summary>
        public int Allergy { get; set; }

        /// <summary>
        /// TomatoExpMN_FCT クラスのデータ
        /// </summary>
        public FoodIngredientTomato FoodTomato { get; set; }

        /// <summary>
        /// TomatoExpMN_FCT クラスのデータ
        /// </summary>
        public FoodIngredientAmino FoodAmino { get; set; }

        /// <summary>
        /// TomatoExpMN_FCT クラスのデータ
        /// </summary>
        public FoodIngredientFatty FoodFatty { get; set; }

        /// <summary>
        /// TomatoExpMN_FCT クラスのデータ
        /// </summary>
        public FoodIngredientCar FoodCar { get; set; }

        /// <summary>
        /// TomatoExpMN_FAL クラスのデータ
        /// </summary>
        public List<FoodIngredientAllergy> FoodAllergy { get; set; }

        /// <summary>
        /// AdditivesInfMN_USE クラスのデータ
        /// </summary>
        public List<FoodAdditiveUsage> FoodUsage { get; set; }

        /// <summary>
        /// 原材料データ
        /// </summary>
        public FoodIngredient()
        {
            // ProductType 0 is the all-data value of the code list above, so a fresh instance
            // starts in that category rather than as a raw ingredient or an additive.
            ProductType = 0;
            FoodId = 0;
            // Strings start as empty text, not null, so callers can read or concatenate them
            // without null checks.
            FoodNumber = "";
            FoodName = "";
            FoodDisp = "";
            IngredientName = "";
            Furigana = "";
            Origin = "";
            MajorClassificationId = 0;
            MinorClassificationId = 0;
            MajorClassifiName = "";
            ScrappageRate = 0;
            WeightChangeRate = 0;
            Weight = 0;
            Cost = 0;
            // Gmo and Allergy start at 0, the "none" value of their code lists, and NotUse starts
            // false.
            Gmo = 0;
            Bikou = "";
            Source = "";
            NotUse = false;
            Allergy = 0;
            // Nested objects are created up front, so FoodTomato, FoodAmino, FoodFatty and FoodCar
            // can be read on a new instance without a null check.
            FoodTomato = new FoodIngredientTomato();
            FoodAmino = new FoodIngredientAmino();
            FoodFatty = new FoodIngredientFatty();
            FoodCar = new FoodIngredientCar();
            // Both lists start empty rather than null, so a new entry with no allergy or usage
            // rows can still be enumerated or appended to.
            FoodAllergy = new List<FoodIngredientAllergy>();
            FoodUsage = new List<FoodAdditiveUsage>();
        }

        /// <summary>
        /// Copy constructor: tmp must not be null, or the first member read throws
        /// NullReferenceException.
        /// </summary>
        public FoodIngredient(FoodIngredient tmp)
        {
            // Value fields and strings are assigned one by one; strings are immutable, so a later
            // reassignment on one copy does not change the other.
            ProductType = tmp.ProductType;
            FoodId = tmp.FoodId;
            FoodNumber = tmp.FoodNumber;
            FoodName = tmp.FoodName;
            FoodDisp = tmp.FoodDisp;
            IngredientName = tmp.IngredientName;
            Furigana = tmp.Furigana;
            Origin = tmp.Origin;
            MajorClassificationId = tmp.MajorClassificationId;
            MinorClassificationId = tmp.MinorClassificationId;
            MajorClassifiName = tmp.MajorClassifiName;
            ScrappageRate = tmp.ScrappageRate;
            WeightChangeRate = tmp.WeightChangeRate;
            Weight = tmp.Weight;
            Cost = tmp.Cost;
            Gmo = tmp.Gmo;
            Bikou = tmp.Bikou;
            Source = tmp.Source;
            NotUse = tmp.NotUse;
            Allergy = tmp.Allergy;
            // The four nested members are assigned directly from tmp rather than rebuilt with new,
            // unlike in the parameterless constructor.
            FoodTomato = tmp.FoodTomato;
            FoodAmino = tmp.FoodAmino;
            FoodFatty = tmp.FoodFatty;
            FoodCar = tmp.FoodCar;
            // The lists are assigned by reference, so the new instance and tmp share the same List
            // objects: adding or removing an allergy or usage row through one is seen through the
            // other.
            FoodAllergy = tmp.FoodAllergy;
            FoodUsage = tmp.FoodUsage;
        }
    }
}
