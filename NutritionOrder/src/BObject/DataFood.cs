using NutritionService.Classes;
using System;
using System.Collections.Generic;

namespace NutritionOrder.BObject
{
    /// <summary>
    /// 業者情報
    /// </summary>
    public class CompanyData
    {
        /// <summary>
        /// 仕入先ID
        /// </summary>
        public int ShireId;
        /// <summary>
        /// 担当者名
        /// </summary>
        public string TanName = "";        
        /// <summary>
        /// 郵便番号
        /// </summary>
        public string PostNo = "";
        /// <summary>
        /// 住所１
        /// </summary>
        public string KenName = "";
        /// <summary>
        /// 住所２
        /// </summary>
        public string Adr = "";       
        /// <summary>
        /// 仕入先会社名
        /// </summary>
        public string ShireName = "仕入先会社名";
        /// <summary>
        /// 建物名
        /// </summary>
        public string BuilName = "";        
        /// <summary>
        /// 部課名
        /// </summary>
        public string BuName="";        
        /// <summary>
        /// 電話
        /// </summary>
        public string Tel = "";   
        /// <summary>
        /// FAX番号
        /// </summary>
        public string Fax = "";     
        /// <summary>
        /// メールアドレス
        /// </summary>
        public string Mail = "";    
        /// <summary>
        /// 備考
        /// </summary>
        public string Bikou = "";
    }
    /// <summary>
    /// 食材番号原価
    /// </summary>
    public class FoodGenkaData
    {
        // 発注 仕入

        /// <summary>
        /// 発注区分
        /// </summary>
        public bool HatutyuKbn;
        /// <summary>
        /// 原価
        /// </summary>
        public double Genka;
        /// <summary>
        /// 廃棄率
        /// </summary>
        public double ScrappageRate;

    }
    /// <summary>
    /// 食品情報
    /// </summary>
    public class FoodInfoData
    {
        /// <summary>
        /// 食品群id
        /// </summary>
        public int 食品群番号;
        /// <summary>
        /// 食品番号
        /// </summary>
        public string 食品番号 = "";
        /// <summary>
        /// 食品名
        /// </summary>
        public string 食品名 = "";
        /// <summary>
        /// 廃棄率
        /// </summary>
        public double 廃棄率;
        /// <summary>
        /// ふりがな
        /// </summary>
        public string ふりがな = "";
        /// <summary>
        /// 成分表での名称
        /// </summary>
        public string 成分表での名称 = "";
        /// <summary>
        /// 食品群名
        /// </summary>
        public string 食品群名 = "";
        /// <summary>
        /// 在庫食品
        /// </summary>
        public bool 在庫食品;
        /// <summary>
        /// 適正在庫量
        /// </summary>
        public double 適正在庫量;
        /// <summary>
        /// 在庫量
        /// </summary>
        public double 在庫量;
        /// <summary>
        /// 削除選択
        /// </summary>
        public bool 削除選択;
    }
    /// <summary>
    /// 食種Dev
    /// </summary>
    public class FoodKindDevData
    {
        /// <summary>
        /// 食種区分ID
        /// </summary>
        public int 食種区分ID;
        /// <summary>
        /// 順番
        /// </summary>
        public int 順番;
        /// <summary>
        /// 食種区分名
        /// </summary>
        public string 食種区分名;
        /// <summary>
        /// 既定食種区分
        /// </summary>
        public bool 既定食種区分;

        /// <summary>
        /// 初期値：-1(常在＝追加不可、非常在＝追加可能)
        /// </summary>
        public int 対応;
    }
    /// <summary>
    /// 食種情報
    /// </summary>
    public class FoodKindInfData
    {
        /// <summary>
        /// 食種ID
        /// </summary>
        public int 食種ID;
        /// <summary>
        /// 食種名
        /// </summary>
        public string 食種名;
        /// <summary>
        /// 説明
        /// </summary>
        public string 説明;
        /// <summary>
        /// 順番
        /// </summary>
        public int 順番;
        /// <summary>
        /// 一般食区分設定
        /// </summary>
        public string 一般食区分設定;
        /// <summary>
        /// 特別食区分設定
        /// </summary>
        public string 特別食区分設定;
        /// <summary>
        /// 他食1区分設定
        /// </summary>
        public string 他食１区分設定;
        /// <summary>
        /// 他食２区分設定
        /// </summary>
        public string 他食２区分設定;
        /// <summary>
        /// 他食３区分設定
        /// </summary>
        public string 他食３区分設定;
	}
/// <summary>
/// 食品在庫
/// </summary>
public class FoodStockData
    {
        /// <summary>
        /// 仕入情報ID
        /// </summary>
        public int 仕入情報ID;
        /// <summary>
        /// 仕入先ID
        /// </summary>
        public int ShireId;       
        /// <summary>
        /// 仕入食品名
        /// </summary>
        public string 仕入食品名 = "";
        /// <summary>
        /// 仕入単位
        /// </summary>
        public string 仕入単位 = "";
        /// <summary>
        /// 仕入食品規格g
        /// </summary>
        public double 仕入食品規格g;
        /// <summary>
        /// メーカー名
        /// </summary>
        public string メーカー名 = "";
        /// <summary>
        /// 食品コード
        /// </summary>
        public string 食品コード = "";
        /// <summary>
        /// 規格
        /// </summary>
        public string 規格 = "";
        /// <summary>
        /// 単価
        /// </summary>
        public int 単価;
        /// <summary>
        /// 発注の有無
        /// </summary>
        public bool 発注の有無;
        /// <summary>
        /// 終売日
        /// </summary>
        public DateTime 予定日;

        /*---------- ↓食品情報↓ ----------*/

        /// <summary>
        /// 食品番号
        /// </summary>
        public string 食品番号 = "";
        /// <summary>
        /// 開始日
        /// </summary>
        public DateTime 開始日 = DateTime.MinValue;
        /// <summary>
        /// 終了日
        /// </summary>
        public DateTime 終了日 = DateTime.MaxValue;
        /// <summary>
        /// 発注日
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// 納品日
        /// </summary>
        public DateTime 納品日;
        /// <summary>
        /// 発注量
        /// </summary>
        public double 発注量;
        /// <summary>
        /// 発注対象
        /// </summary>
        public bool 発注対象;
        /// <summary>
        /// 仕入区分ID
        /// </summary>
        public int 仕入区分ID;
        /// <summary>
        /// 廃棄率
        /// </summary>
        public double 廃棄率;
        /// <summary>
        /// 在庫食品
        /// </summary>
        public bool 在庫食品;
        /// <summary>
        /// 適正在庫量
        /// </summary>
        public double 適正在庫量;
        /// <summary>
        /// 在庫量
        /// </summary>
        public double 在庫量;
        /// <summary>
        /// 削除選択
        /// </summary>
        public bool 削除選択;
    }
/// <summary>
/// 食種情報、食品在庫設定
/// </summary>
    public class OrderSettingData
    {
        /* === 仕入情報 === */

        public int 仕入情報ID;
        /// <summary>
        /// Supplier the purchase line belongs to, matching CompanyData.ShireId.
        /// </summary>
        public int ShireId;
        /// <summary>
        /// Links the purchase line to the food record below. The two halves of this class are
        /// filled from the same food number.
        /// </summary>
        public string 食品番号 = "";
        /// <summary>
        /// Supplier-side product name, which can differ from 食品名 in the food information part.
        /// </summary>
        public string 仕入食品名 = "";
        /// <summary>
        /// Unit the supplier sells in, for example a case or a bag.
        /// </summary>
        public string 仕入単位 = "";
        /// <summary>
        /// Weight of one purchase unit in grams, used to convert gram amounts into purchase units.
        /// </summary>
        public double 仕入食品規格g;
        /// <summary>
        /// Maker name shown on order sheets.
        /// </summary>
        public string メーカー名 = "";
        /// <summary>
        /// Supplier's product code.
        /// </summary>
        public string 食品コード = "";
        /// <summary>
        /// Free-text package specification, separate from the numeric gram weight above.
        /// </summary>
        public string 規格 = "";
        /// <summary>
        /// Unit price is an integer, so prices here carry no fractional part.
        /// </summary>
        public int 単価;
        /// <summary>
        /// The purchase line is valid from this date. MinValue means no lower bound has been set.
        /// </summary>
        public DateTime 開始日 = DateTime.MinValue;
        /// <summary>
        /// The purchase line is valid until this date. MaxValue means no end date has been set.
        /// </summary>
        public DateTime 終了日 = DateTime.MaxValue;
        /// <summary>
        /// Whether this line is ordered at all.
        /// </summary>
        public bool 発注の有無;
        /// <summary>
        /// Scheduled date for the line; FoodStockData labels the same field as the end-of-sale
        /// date.
        /// </summary>
        public DateTime 予定日;
        /// <summary>
        /// Date the order is placed.
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// Date the delivery is expected.
        /// </summary>
        public DateTime 納品日;
        /// <summary>
        /// Quantity to order.
        /// </summary>
        public double 発注量;
        /// <summary>
        /// Marks the line as selected for the current order.
        /// </summary>
        public bool 発注対象;
        /// <summary>
        /// Purchase category ID.
        /// </summary>
        public int 仕入区分ID;
        /* === 食品情報 === */

        public int 食品群番号;
        /// <summary>
        /// Food name as held in the food information part.
        /// </summary>
        public string 食品名 = "";
        /// <summary>
        /// Waste rate kept as a double, as in FoodInfoData.
        /// </summary>
        public double 廃棄率;
        /// <summary>
        /// Reading of the food name.
        /// </summary>
        public string ふりがな = "";
        /// <summary>
        /// Name as it appears in the composition table.
        /// </summary>
        public string 成分表での名称 = "";
        /// <summary>
        /// Food group name for display, paired with 食品群番号.
        /// </summary>
        public string 食品群名 = "";
        /// <summary>
        /// Whether the food is kept in stock rather than ordered per menu.
        /// </summary>
        public bool 在庫食品;
        /// <summary>
        /// Target stock level for a stocked food.
        /// </summary>
        public double 適正在庫量;
        /// <summary>
        /// Current stock level.
        /// </summary>
        public double 在庫量;
        /// <summary>
        /// Row-level delete mark used in list editing.
        /// </summary>
        public bool 削除選択;


    }
    /// <summary>
    /// 発注準備
    /// </summary>
    public class HatuData
    {
        /// <summary>
        /// 仕入先を
        /// </summary>
        public int ShireId;
        /// <summary>
        /// 仕入先名
        /// </summary>
        public string ShireName = "";
        /// <summary>
        /// 仕入食品
        /// </summary>
        public string ShireFoodName = "";
        /// <summary>
        /// 仕入単位
        /// </summary>
        public string ShireTani = "";
        /// <summary>
        /// [規格]ｇ
        /// </summary>
        public double Kikaku;
        /// <summary>
        /// [単価]円
        /// </summary>
        public int Tanka;
        /// <summary>
        /// 発注日
        /// </summary>
        public DateTime HatuDate = DateTime.MinValue;
        /// <summary>
        /// メーカー
        /// </summary>
        public string MeakerName = "";
        /// <summary>
        /// 食品コード
        /// </summary>
        public string FoodCode = "";
        /// <summary>
        /// 規格
        /// </summary>
        public string MakerKikaku = "";
        /// <summary>
        /// 発注計算
        /// </summary>
        public double HatuNum;
        /// <summary>
        /// 食品-Id
        /// </summary>
        public string FoodId = "";
        /// <summary>
        /// 食品群名
        /// </summary>
        public string FoodGroupName = "";
        /// <summary>
        /// 発注区分
        /// </summary>
        public bool HatuKbn;
        /// <summary>
        /// 在庫区分
        /// </summary>
        public bool ZaikoKbn;
        /// <summary>
        /// 食種区分ID
        /// </summary>
        public int KindKbnId;
    }
    /// <summary>
    /// 献立食品
    /// </summary>
    public class MenuFoodData
    {
        /// <summary>
        /// 献立食品Id
        /// </summary>
        public int 献立食品ID;
        /// <summary>
        /// 全体食事Id
        /// </summary>
        public int 一品献立ID;
        /// <summary>
        /// 食品ID
        /// </summary>
        public string 食品番号;
        /// <summary>
        /// Food name copied in for display with the menu row.
        /// </summary>
        public string 食品名;
        /// <summary>
        /// Order of the food within the dish.
        /// </summary>
        public int 番号;
        /// <summary>
        /// Amount used per serving.
        /// </summary>
        public double 使用量;
        /// <summary>
        /// Usage with the waste rate taken into account.
        /// </summary>
        public double 有使用量;
        /// <summary>
        /// Usage without the waste rate.
        /// </summary>
        public double 無使用量;
        /// <summary>
        /// Cost taken from the existing purchase price.
        /// </summary>
        public double 原価既存;
        /// <summary>
        /// Average cost across the candidate prices.
        /// </summary>
        public double 原価平均;
        /// <summary>
        /// Lowest candidate cost.
        /// </summary>
        public double 原価安い;
        /// <summary>
        /// Highest candidate cost.
        /// </summary>
        public double 原価高い;
    }
    /// <summary>
    /// 食数伝票
    /// </summary>
    public class NoOfFoodSlipData
    {
        /// <summary>
        /// 初期値
        /// </summary>
        public int 食数伝票ID = -1;
        /// <summary>
        /// 食数伝票名
        /// </summary>
        public string 食数伝票名 = "";
        /// <summary>
        /// 順番
        /// </summary>
        public int 順番 = 1;
        /// <summary>
        /// 既定食数伝票
        /// </summary>
        public bool 既定食数伝票;
        /// <summary>
        /// 対応
        /// </summary>
        public int 対応;
    }
    /// <summary>
    /// 一日献立
    /// </summary>
    public class OneDayMenuOrderData
    {
        /// <summary>
        /// 一日献立Id
        /// </summary>
        public int 一日献立ID;
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// 食種名
        /// </summary>
        public string 食種名;
        /// <summary>
        /// 食種区分
        /// </summary>
        public int KindKbn;
        /// <summary>
        /// 一日献立名
        /// </summary>
        public string 一日献立名;
        /// <summary>
        /// 発注日
        /// </summary>
        DateTime p発注日 = DateTime.MinValue;
        /// <summary>
        /// Setting this pushes the same order date down to every meal in 一食献立, and each meal passes
        /// it on to its dishes. So one assignment here re-dates the whole day. Meals added to the
        /// list after the assignment keep their own date until this is set again.
        /// </summary>
        public DateTime 発注日
        {
            // Reads only the stored day value. It does not check whether the child meals still
            // agree with it.
            get { return p発注日; }
            set 
            {
                // The day's own value is stored before the children are updated. The day therefore
                // keeps the new date even when 一食献立 is null.
                p発注日 = value;
                // 一食献立 has no initialiser in this class, so it is null until a caller assigns it.
                // The guard turns the fan-out into a no-op instead of throwing.
                if(this.一食献立 != null)
                {
                    foreach (OneMealMenuOrderData od in this.一食献立)
                    {
                        // This goes through OneMealMenuOrderData.発注日's setter, which in turn
                        // stamps every OneItemMenuOrderData of that meal.
                        od.発注日 = value;
                    }
                }
            }
        }
        /// <summary>
        /// Waste-rate setting held as a string, unlike the numeric rate on foods.
        /// </summary>
        public string 廃棄率;
        /// <summary>
        /// Delete mark for the whole day menu.
        /// </summary>
        public bool 削除選択;
        /// <summary>
        /// File the day menu was read from on import.
        /// </summary>
        public string 入力ファイル名;
        /// <summary>
        /// File the day menu is written to on export.
        /// </summary>
        public string 出力ファイル名;
        /// <summary>
        /// Status flag with no default here; it starts at 0.
        /// </summary>
        public int 対応;
        /// <summary>
        /// Set when the day menu came from an import.
        /// </summary>
        public bool インポート;
        /// <summary>
        /// 人数
        /// </summary>
        public int 人数;
        /// <summary>
        /// 一食献立データ
        /// </summary>
        public List<OneMealMenuOrderData> 一食献立;

        /// <summary>
        /// 食数
        /// </summary>
        public int 食数 {
            
            // This property is write-only; there is no getter, so the value given is not kept on
            // the day object. It is copied into each child meal's 食数 field and only exists there
            // afterwards.
            set
            {
                // With no meal list assigned, setting 食数 has no effect at all and the value is
                // lost.
                if(this.一食献立 != null)
                {
                    foreach (OneMealMenuOrderData od in this.一食献立)
                    {
                        // Each meal receives the same count. Dishes under a meal are not touched,
                        // because OneMealMenuOrderData.食数 is a plain field with no setter logic.
                        od.食数 = value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 一日食数伝票
    /// </summary>
    public class OneDayNumberOfFoodSlipData
    {
        /// <summary>
        /// 一日食数伝票ID
        /// </summary>
        public int 一日食数伝票ID;
        /// <summary>
        /// 一日献立情報ID
        /// </summary>
        public int 一日献立情報ID;
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// 食種区分名
        /// </summary>
        public string 食種区分名;
        /// <summary>
        /// 食数伝票名
        /// </summary>
        public string 食数伝票名;
        /// <summary>
        /// 発注日
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// 発注済
        /// </summary>
        public bool 発注済;
        /// <summary>
        /// 朝食食数
        /// </summary>
        public int 朝食食数;
        /// <summary>
        /// 朝食食数予備
        /// </summary>
        public int 朝食食数予備;
        /// <summary>
        /// 昼食食数
        /// </summary>
        public int 昼食食数;
        /// <summary>
        /// 昼食食数予備
        /// </summary>
        public int 昼食食数予備;
        /// <summary>
        /// 夕食食数
        /// </summary>
        public int 夕食食数;
        /// <summary>
        /// 夕食食数予備
        /// </summary>
        public int 夕食食数予備;
        /// <summary>
        /// 間食食数
        /// </summary>
        public int 間食食数;
        /// <summary>
        /// 間食食数予備
        /// </summary>
        public int 間食食数予備;
    }
    /// <summary>
    /// 一品献立
    /// </summary>
    public class OneItemMenuOrderData
    {
        /// <summary>
        /// PrivateValue
        /// </summary>
        private int pr一品献立ID;
        /// <summary>
        /// 一品献立ID
        /// </summary>
        public int 一品献立ID
        {
            // Returns the stored ID. It does not read back from the child food rows.
            get { return pr一品献立ID; }
            // Assigning the dish ID also rewrites 一品献立ID on every MenuFoodData in 献立食品. The food
            // rows then stay keyed to the dish they belong to, for example after the dish is first
            // saved and receives its real ID.
            set 
            {
                // The backing field is stored first because the loop below copies from pr一品献立ID,
                // not from value.
                pr一品献立ID = value;
                // 献立食品 is not initialised here, so the loop only runs once a list has been
                // attached. Food rows attached later keep whatever ID they already carried.
                if(this.献立食品 != null)
                {
                    foreach(MenuFoodData md in this.献立食品)
                    {
                        // This overwrites any ID the food row had before, so a row moved between
                        // dishes follows the dish it is currently listed under.
                        md.一品献立ID = this.pr一品献立ID;
                    }
                }
            }
        }
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// 一品献立名
        /// </summary>
        public string 一品献立名;
        /// <summary>
        /// ふりがな
        /// </summary>
        public string ふりがな;
        /// <summary>
        /// 廃棄率
        /// </summary>
        public string 廃棄率;
        /// <summary>
        /// 献立選択
        /// </summary>
        public bool 献立選択;
        /// <summary>
        /// 発注済
        /// </summary>
        public bool 発注済;
        /// <summary>
        /// 削除選択
        /// </summary>
        public bool 削除選択;
        /// <summary>
        /// 食数
        /// </summary>
        public int 食数;
        /// <summary>
        /// 食数予備
        /// </summary>
        public int 食数予備;
        /// <summary>
        /// 発注日
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// 一食献立ID
        /// </summary>
        public int 一食献立ID;
        /// <summary>
        /// インポート
        /// </summary>
        public bool インポート;
        /// <summary>
        /// 献立食品データ
        /// </summary>
        public List<MenuFoodData> 献立食品;
        
    }

    /// <summary>
    /// 一食献立
    /// </summary>
    public class OneMealMenuOrderData
    {
        /// <summary>
        /// 一食献立ID
        /// </summary>
        public int 一食献立ID;
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// 食種名
        /// </summary>
        public string 食種名;
        /// <summary>
        /// 一食献立名
        /// </summary>
        public string 一食献立名;
        /// <summary>
        /// 発注日
        /// </summary>
        DateTime p発注日 = DateTime.MinValue;
        /// <summary>
        /// Setting the meal's order date re-dates every dish in 一品献立. OneDayMenuOrderData.発注日 calls
        /// this setter for each meal, so a date set at day level reaches the dishes too.
        /// </summary>
        public DateTime 発注日
        {
            // Returns the meal's own stored date, which starts at DateTime.MinValue until a date
            // is assigned.
            get { return p発注日; }
            // The dishes' 発注日 is a plain field, so the cascade stops at this level. MenuFoodData
            // carries no order date.
            set
            {
                // The date is stored before the loop, and the loop copies the stored field, so the
                // meal and its dishes end up equal.
                p発注日 = value;
                // 一品献立 is explicitly initialised to null, so a meal built without dishes accepts
                // the date without touching any children.
                if(this.一品献立 != null)
                {
                    foreach (OneItemMenuOrderData od in this.一品献立)
                    {
                        // Overwrites any date already set on the individual dish, including dishes
                        // already marked 発注済.
                        od.発注日 = this.p発注日;
                    }
                }
            }
        }
        /// <summary>
        /// 廃棄率
        /// </summary>
        public string 廃棄率;
        /// <summary>
        /// 献立選択
        /// </summary>
        public bool 献立選択;
        /// <summary>
        /// 発注済
        /// </summary>
        public bool 発注済;
        /// <summary>
        /// 削除選択
        /// </summary>
        public bool 削除選択;
        /// <summary>
        /// 食数
        /// </summary>
        public int 食数;
        /// <summary>
        /// 食数予備
        /// </summary>
        public int 食数予備;
        /// <summary>
        /// Parent day menu of this meal.
        /// </summary>
        public int 一日献立ID;
        /// <summary>
        /// 献立区分
        /// </summary>
        public int 朝昼夕間区分;
        /// <summary>
        /// Set when the meal came from an import.
        /// </summary>
        public bool インポート;
        /// <summary>
        /// Meal-type category kept as text, unlike the integer KindKbn on the day menu.
        /// </summary>
        public string 食種区分;
        /// <summary>
        /// [一品献立クラス]
        /// </summary>
        public List<OneItemMenuOrderData> 一品献立 = null;

    }
    /// <summary>
    /// 原価
    /// </summary>
    public class OrderCostInfoData
    {
        /// <summary>
        /// 仕入先ID
        /// </summary>
        public int ShireId;
        /// <summary>
        /// 食品番号
        /// </summary>
        public string 食品番号 = "";
        /// <summary>
        /// 食品名
        /// </summary>
        public string 食品名 = "";
        /// <summary>
        /// 仕入先名
        /// </summary>
        public string ShireName = "";
        /// <summary>
        /// 仕入先食品名
        /// </summary>
        public string 仕入先食品名 = "";
        /// <summary>
        /// 仕入単位　スライド
        /// </summary>
        public string 仕入単位 = "";
        /// <summary>
        /// メーカー
        /// </summary>
        public string メーカー名 = "";
        /// <summary>
        /// 単価
        /// </summary>
        public double 単価;
        /// <summary>
        /// 食品規格
        /// </summary>
        public double 食品規格;
        /// <summary>
        /// 発注チェック
        /// </summary>
        public string 発注CHK = "";
        /// <summary>
        /// 食品チェック
        /// </summary>
        public string 食品CHK = "";
        /// <summary>
        /// 適正在庫量
        /// </summary>
        public double 適正在庫量;
        /// <summary>
        /// 在庫
        /// </summary>
        public double 在庫;
        /// <summary>
        /// 選択
        /// </summary>
        public bool 選択;
    }
    /// <summary>
    /// 仕入明細内訳
    /// </summary>
    public class OrderedFoodsData
    {
        //仕入先情報　食品情報
        /// <summary>
        /// 食品発注情報ID
        /// </summary>
        public int 食品発注情報ID;
        /// <summary>
        /// 仕入先ID
        /// </summary>
        public int ShireId;
        /// <summary>
        /// 仕入先名
        /// </summary>
        public string ShireName;
        /// <summary>
        /// 仕入先食品名
        /// </summary>
        public string 仕入食品名;
        /// <summary>
        /// 仕入単位
        /// </summary>
        public string 仕入単位;
        /// <summary>
        /// 仕入食品規格g
        /// </summary>
        public double 仕入食品規格g;
        /// <summary>
        /// 仕入単価
        /// </summary>
        public int 単価;
        /// <summary>
        /// 消費税出し方
        /// </summary>
        public double Tax;
        /// <summary>
        /// 発注量
        /// </summary>
        public double 発注量;
        /// <summary>
        /// 発注量単位等
        /// </summary>
        public double 発注量単位当;
        /// <summary>
        /// 発注の有無
        /// </summary>
        public bool 発注の有無;
        /// <summary>
        /// 予定日
        /// </summary>
        public DateTime 予定日;
        /// <summary>
        /// 発注日
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// 納品日
        /// </summary>
        public DateTime 納品日;
        /// <summary>
        /// Food name as held in the food information part.
        /// </summary>
        public string 食品名称;
        /// <summary>
        /// メーカー名
        /// </summary>
        public string メーカー名;
        /// <summary>
        /// 食品コード
        /// </summary>
        public string 食品コード;
        /// <summary>
        /// 仕入規格
        /// </summary>
        public string 規格;
        /// <summary>
        /// 食品分類　スライド
        /// </summary>
        public string 食品群名;

       
        /// <summary> 
        /// 在庫食品
        /// </summary>
        public bool 在庫食品;
        /// <summary>
        /// 適正在庫量
        /// </summary>
        public double 適正在庫量;
        /// <summary>
        /// 在庫量
        /// </summary>
        public double 在庫量;
        
        /// <summary>
        /// 食品番号
        /// </summary>
        public string 食品番号;
        /// <summary>
        /// 削除選択
        /// </summary>
        public bool 削除選択;
        /// <summary>
        /// 食品分類
        /// </summary>
        public string 仕入区分;
    }
    /// <summary>
    /// 業者別明細
    /// </summary>
    public class OrderPurchaseTrader
    {
        /// <summary>
        /// 業者名
        /// </summary>
        public string ShireName;
        /// <summary>
        /// 購入先ID
        /// </summary>
        public int ShireId;
        /// <summary>
        /// 仕入先食品
        /// </summary>
        public string 仕入食品名;
        /// <summary>
        /// 仕入単位
        /// </summary>
        public string 仕入単位;
        /// <summary>
        /// Weight of one purchase unit in grams.
        /// </summary>
        public double 仕入食品規格g;
        /// <summary>
        /// 仕入単価
        /// </summary>
        public int 単価;
        /// <summary>
        /// 発注量単位当の合計
        /// </summary>
        public double 発注量単位当の合計;
        /// <summary>
        /// 発注の有無
        /// </summary>
        public bool 発注の有無;
        /// <summary>
        /// 発注日
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// 予定日
        /// </summary>
        public DateTime 予定日;
        /// <summary>
        /// 納品日
        /// </summary>
        public DateTime 納品日;
        /// <summary>
        /// メーカー名
        /// </summary>
        public string メーカー名;
        /// <summary>
        /// 食品コード
        /// </summary>
        public string 食品コード;
        /// <summary>
        /// 仕入規格
        /// </summary>
        public double 規格;
        /// <summary>
        /// Total order quantity in grams, alongside the per-unit total above.
        /// </summary>
        public double 発注量;
        /// <summary>
        /// 消費税出し方
        /// </summary>
        public double Tax;
        
    }
    /// <summary>
    /// 区分別明細
    /// </summary>
    public class OrderPurchaseDivision
    {
        /// <summary>
        /// 発注日
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// 在庫食品
        /// </summary>
        public bool 在庫食品;
        /// <summary>
        /// 発注の有無
        /// </summary>
        public bool 発注の有無;
        /// <summary>
        /// 仕入れ先
        /// </summary>
        public int ShireId;
        /// <summary>
        /// 仕入れ先名
        /// </summary>
        public string ShireName;
        /// <summary>
        /// Supplier-side product name.
        /// </summary>
        public string 仕入食品名;
        /// <summary>
        /// Purchase unit.
        /// </summary>
        public string 仕入単位;
        /// <summary>
        /// Weight of one purchase unit in grams, used to turn gram totals into unit counts.
        /// </summary>
        public double 仕入食品規格g;
        /// <summary>
        /// 食品番号
        /// </summary>
        public string 食品番号;
        /// <summary>
        /// 予定日
        /// </summary>
        public DateTime 予定日;
        /// <summary>
        /// 食種区分
        /// </summary>
        public string 食種区分名1;
        /// <summary>
        /// 実質発注量の合計
        /// </summary>
        public double 食種区分1発注量;
        /// <summary>
        /// 仕入単位発注量
        /// </summary>
        public double 食種区分1発注量単位当;
        /// <summary>
        /// 食種区分２
        /// </summary>
        public string 食種区分名2;
        /// <summary>
        /// 実質発注量の合計
        /// </summary>
        public double 食種区分2発注量;
        /// <summary>
        /// 仕入単位発注量
        /// </summary>
        public double 食種区分2発注量単位当;
        /// <summary>
        /// 食種区分3
        /// </summary>
        public string 食種区分名3;
        /// <summary>
        /// 実質発注量の合計
        /// </summary>
        public double 食種区分3発注量;
        /// <summary>
        /// 仕入単位発注量
        /// </summary>
        public double 食種区分3発注量単位当;
        /// <summary>
        /// 食種区分４
        /// </summary>
        public string 食種区分名4;
        /// <summary>
        /// 実質発注量の合計
        /// </summary>
        public double 食種区分4発注量;
        /// <summary>
        /// 仕入単位発注量
        /// </summary>
        public double 食種区分4発注量単位当;
        /// <summary>
        /// 食種区分５
        /// </summary>
        public string 食種区分名5;
        /// <summary>
        /// 実質発注量の合計
        /// </summary>
        public double 食種区分5発注量;
        /// <summary>
        /// 仕入単位発注量
        /// </summary>
        public double 食種区分5発注量単位当;
        /// <summary>
        /// 実質発注量の総合計
        /// </summary>
        public double 発注量の合計;
        /// <summary>
        /// 仕入単位発注量の総合計
        /// </summary>
        public double 発注量単位当の合計;
    }
    /// <summary>
    /// 在庫品別明細
    /// </summary>
    public class OrderPurchaseStock
    {
        /// <summary>
        /// 仕入先名
        /// </summary>
        public string ShireName;
        /// <summary>
        /// 仕入先識別Id
        /// </summary>
        public int ShireId;
        /// <summary>
        /// 仕入先食品名
        /// </summary>
        public string 仕入食品名;
        /// <summary>
        /// 仕入先単位
        /// </summary>
        public string 仕入単位;
        /// <summary>
        /// 仕入食品規格
        /// </summary>
        public double 仕入食品規格g;
        /// <summary>
        /// 仕入単価
        /// </summary>
        public int 単価;
        /// <summary>
        /// 発注量の合計
        /// </summary>
        public double 発注量単位当の合計;
        /// <summary>
        /// 発注の有無
        /// </summary>
        public bool 発注の有無;
        /// <summary>
        /// 発注日(年月日)
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// 予定日(年月日)
        /// </summary>
        public DateTime 予定日;
        /// <summary>
        /// 納品日(年月日)
        /// </summary>
        public DateTime 納品日;
        /// <summary>
        /// メーカー名
        /// </summary>
        public string メーカー名;
        /// <summary>
        /// 食品コード
        /// </summary>
        public string 食品コード;
        /// <summary>
        /// 規格
        /// </summary>
        public double 規格;
        /// <summary>
        /// 消費税項目
        /// </summary>
        public double Tax;
        /// <summary>
        /// 在庫食品
        /// </summary>
        public bool 在庫食品;
    }
    /// <summary>
    /// 月別明細
    /// </summary>
    public class OrderTotalForMonth
    {
        /// <summary>
        /// Order date the month total was built from.
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// Year and month of the order date as display text, used as the grouping key.
        /// </summary>
        public string 発注日年月;
        /// <summary>
        /// Amount before tax.
        /// </summary>
        public double 本体価格;
        /// <summary>
        /// Amount ordered.
        /// </summary>
        public double 発注額;
        /// <summary>
        /// Tax amount, so that before-tax and tax can be shown apart.
        /// </summary>
        public double 消費税額;
    }
    /// <summary>
    /// 業者別明細
    /// </summary>
    public class OrderTotalForTrader
    {
        /// <summary>
        /// Supplier the totals are grouped by.
        /// </summary>
        public int ShireId;
        /// <summary>
        /// Supplier name for display.
        /// </summary>
        public string ShireName;
        /// <summary>
        /// Order date the total was built from.
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// Year and month of the order date as text.
        /// </summary>
        public string 発注日年月;
        /// <summary>
        /// Sum of amounts before tax.
        /// </summary>
        public double 本体価格の合計;
        /// <summary>
        /// Sum of amounts ordered.
        /// </summary>
        public double 発注額の合計;
        /// <summary>
        /// Sum of tax amounts.
        /// </summary>
        public double 消費税額の合計;
    }
    /// <summary>
    /// 食品分類別明細
    /// </summary>
    public class OrderTotalForFoodGroup
    {
        /// <summary>
        /// Purchase category the totals are grouped by.
        /// </summary>
        public string 仕入区分;
        /// <summary>
        /// Order date the total was built from.
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// Year and month of the order date as text.
        /// </summary>
        public string 発注日年月;
        /// <summary>
        /// Amount before tax.
        /// </summary>
        public double 本体価格;
        /// <summary>
        /// Amount ordered.
        /// </summary>
        public double 発注額;
        /// <summary>
        /// Tax amount.
        /// </summary>
        public double 消費税額;
    }
    /// <summary>
    /// 発注対象食品情報
    /// </summary>
    public class FoodStockList
    {
        /// <summary>
        /// Whether the food is kept in stock.
        /// </summary>
        public bool 在庫食品;
        /// <summary>
        /// Whether the food is selected for ordering.
        /// </summary>
        public bool 発注対象;
        /// <summary>
        /// Food number.
        /// </summary>
        public string 食品番号;
        /// <summary>
        /// Food name.
        /// </summary>
        public string 食品名;
        /// <summary>
        /// Current stock.
        /// </summary>
        public double 在庫量;
        /// <summary>
        /// Target stock. The gap to 在庫量 is what an order would cover.
        /// </summary>
        public double 適正在庫量;
        /// <summary>
        /// Weight of one purchase unit in grams.
        /// </summary>
        public double 仕入食品規格g;
        /// <summary>
        /// Purchase unit.
        /// </summary>
        public string 仕入単位;
        /// <summary>
        /// Integer unit price.
        /// </summary>
        public int 単価;
        /// <summary>
        /// Supplier-side product name.
        /// </summary>
        public string 仕入食品名;
        /// <summary>
        /// Supplier name.
        /// </summary>
        public string ShireName;

        
    }


    /// <summary>
    /// 食数別明細
    /// </summary>
    public class OrderTotalForFoodNumber
    {
        //朝　昼　夕　間    
        public string 食種区分名;
        /// <summary>
        /// Order date the counts belong to.
        /// </summary>
        public DateTime 発注日;
        /// <summary>
        /// Meal type name.
        /// </summary>
        public string 食種名;
        /// <summary>
        /// Breakfast count total, stored as a double although the slip counts are int.
        /// </summary>
        public double 朝食食数の合計;
        /// <summary>
        /// Lunch count total.
        /// </summary>
        public double 昼食食数の合計;
        /// <summary>
        /// Dinner count total.
        /// </summary>
        public double 夕食食数の合計;
        /// <summary>
        /// Snack count total.
        /// </summary>
        public double 間食食数の合計;
    }
    //原価表
    /// <summary>
    /// 一日献立別明細
    /// </summary>
    public class OrderTotalCostForDayMenu
    {
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// 一日献立ID
        /// </summary>
        public int 一日献立ID;
        /// <summary>
        /// 名称ID
        /// </summary>
        public int 順番;
        /// <summary>
        /// 食種名
        /// </summary>
        public string 食種名;
        /// <summary>
        /// 一日献立名
        /// </summary>
        public string 一日献立名;
        /// <summary>
        /// 献立区分
        /// </summary>
        public int 朝昼夕間区分;
        /// <summary>
        /// 献立区分の名称、仕様では個所から選択
        /// </summary>
        public string 名称;
        /// <summary>
        /// 一人当原価
        /// </summary>
        public double 一人当原価;
        /// <summary>
        /// 人数
        /// </summary>
        public double 人数; 
    }
    /// <summary>
    /// 食事献立人数別明細
    /// </summary>
    public class OrderTotalCostForMealMenu
    {
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// 一食献立ID
        /// </summary>
        public int 一食献立ID;
        /// <summary>
        /// Display order within the date.
        /// </summary>
        public int 順番;
        /// <summary>
        /// 食種名
        /// </summary>
        public string 食種名;
        /// <summary>
        /// 一食献立名
        /// </summary>
        public string 一食献立名;
        /// <summary>
        /// 献立区分
        /// </summary>
        public int 朝昼夕間区分;
        /// <summary>
        /// 発注対象
        /// </summary>
        public bool 発注対象;
        /// <summary>
        /// 一人当原価
        /// </summary>
        public double 一人当原価;
        /// <summary>
        /// 人数
        /// </summary>
        public double 人数;
    }
    /// <summary>
    /// 一品献立人数別明細
    /// </summary>
    public class OrderTotalCostForItemMenu
    {
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// 一食献立ID
        /// </summary>
        public int 一食献立ID;
        /// <summary>
        /// 一品献立名
        /// </summary>
        public string 一品献立名;
        /// <summary>
        /// 発注対象
        /// </summary>
        public bool 発注対象;
        /// <summary>
        /// 一人当原価
        /// </summary>
        public double 一人当原価;
        /// <summary>
        /// 人数
        /// </summary>
        public double 人数;
    }
    /// <summary>
    /// 一日献立別明細
    /// </summary>
    public class OrderTotalCostForOldDayMenu
    {
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime MenuDate;
        /// <summary>
        /// 一日献立ID
        /// </summary>
        public int 一日献立ID;
        /// <summary>
        /// 名称ID
        /// </summary>
        public int 順番;
        /// <summary>
        /// 食種名
        /// </summary>
        public string 食種名;
        /// <summary>
        /// 一日献立名
        /// </summary>
        public string 一日献立名;
        /// <summary>
        /// 献立区分
        /// </summary>
        public int 朝昼夕間区分;
        /// <summary>
        /// 献立区分の名称、仕様では個所から選択
        /// </summary>
        public string 名称;
        /// <summary>
        /// 一人当原価
        /// </summary>
        public double 一人当原価;
        /// <summary>
        /// 人数
        /// </summary>
        public double 人数;
        /// <summary>
        /// Cost check value kept next to the min, average and max figures.
        /// </summary>
        public double GenkaChk;
        /// <summary>
        /// Average cost.
        /// </summary>
        public double	Avg;
        /// <summary>
        /// Lowest cost.
        /// </summary>
        public double	Min;
        /// <summary>
        /// Highest cost.
        /// </summary>
        public double	Max;
    }
    /// <summary>
    /// 食事献立人数別明細
    /// </summary>
    public class OrderTotalCostForOldMealMenu
    {
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime MenuDate;
        /// <summary>
        /// 一食献立ID
        /// </summary>
        public int 一食献立ID;
        /// <summary>
        /// Display order within the date.
        /// </summary>
        public int 順番;
        /// <summary>
        /// 食種名
        /// </summary>
        public string 食種名;
        /// <summary>
        /// 一食献立名
        /// </summary>
        public string 一食献立名;
        /// <summary>
        /// 献立区分
        /// </summary>
        public int 朝昼夕間区分;
        /// <summary>
        /// 発注対象
        /// </summary>
        public bool 発注対象;
        /// <summary>
        /// 一人当原価
        /// </summary>
        public double 一人当原価;
        /// <summary>
        /// 人数
        /// </summary>
        public double 人数;
        /// <summary>
        /// 原価チェック
        /// </summary>
        public double GenkaChk;
        /// <summary>
        /// 平均
        /// </summary>
        public double Avg;
        /// <summary>
        /// 最小
        /// </summary>
        public double Min;
        /// <summary>
        /// 最大
        /// </summary>
        public double Max;
    }
    /// <summary>
    /// 一品献立人数別明細
    /// </summary>
    public class OrderTotalCostForOldItemMenu
    {
        /// <summary>
        /// 年月日
        /// </summary>
        public DateTime MenuDate;
        /// <summary>
        /// 一食献立ID
        /// </summary>
        public int 一食献立ID;
        /// <summary>
        /// 一品献立名
        /// </summary>
        public string 一品献立名;
        /// <summary>
        /// 発注対象
        /// </summary>
        public bool 発注対象;
        /// <summary>
        /// 一人当原価
        /// </summary>
        public double 一人当原価;
        /// <summary>
        /// 人数
        /// </summary>
        public double 人数;
        /// <summary>
        /// 原価チェック
        /// </summary>
        public double GenkaChk;
        /// <summary>
        /// 平均
        /// </summary>
        public double Avg;
        /// <summary>
        /// 最小
        /// </summary>
        public double Min;
        /// <summary>
        /// 最大
        /// </summary>
        public double Max;
    }
    /// <summary>
    /// 検索結果
    /// </summary>
    public class OrderSearchData
    {
        /// <summary>
        /// Row selection mark in the search result list.
        /// </summary>
        public bool 選択;
        /// <summary>
        /// Time-of-day ID, stored as a byte.
        /// </summary>
        public byte 時間帯ID;
        /// <summary>
        /// Menu date.
        /// </summary>
        public DateTime 年月日;
        /// <summary>
        /// Meal type code.
        /// </summary>
        public int 食種コード;
        /// <summary>
        /// Meal type name.
        /// </summary>
        public string 食種;
        /// <summary>
        /// Meal-type category ID.
        /// </summary>
        public int 食種区分ID;
        /// <summary>
        /// Meal-type category name.
        /// </summary>
        public string 食種区分;
        /// <summary>
        /// Menu name.
        /// </summary>
        public string 献立名;
        /// <summary>
        /// Time-of-day name for display.
        /// </summary>
        public string 時間帯;
        /// <summary>
        /// -1 marks a row with no day menu attached, since real IDs are not expected to be
        /// negative.
        /// </summary>
        public int 一日献立ID = -1;
    }
    /// <summary>
    /// 自組織情報
    /// </summary>
    public class OwnCompanyData
    {
        /// <summary>
        /// Cost calculation method setting. It starts at 0 when not set.
        /// </summary>
        public int CostCalc;
        /// <summary>
        /// Placeholder name shown until the organisation's real name is saved.
        /// </summary>
        public string CompanyName = "組織のお名前";
        /// <summary>
        /// Number of decimal places setting.
        /// </summary>
        public int DecimalPoint;
        /// <summary>
        /// Defaults to user 1.
        /// </summary>
        public int UserId = 1;
        /// <summary>
        /// Department name.
        /// </summary>
        public string BuName = "";
        /// <summary>
        /// Contact person name.
        /// </summary>
        public string TanName = "";
        /// <summary>
        /// Postal code.
        /// </summary>
        public string PostNo = "";
        /// <summary>
        /// Address line 1.
        /// </summary>
        public string KenName = "";
        /// <summary>
        /// Address line 2.
        /// </summary>
        public string Adr = "";
        /// <summary>
        /// Building name.
        /// </summary>
        public string BuilName = "";
        /// <summary>
        /// Telephone.
        /// </summary>
        public string Tel = "";
        /// <summary>
        /// Fax number.
        /// </summary>
        public string Fax = "";
        /// <summary>
        /// Mail address.
        /// </summary>
        public string Mail = "";
        /// <summary>
        /// Notes.
        /// </summary>
        public string Bikou = "";
        /// <summary>
        /// Tax rate as a whole percentage, so 5 means 5% and an amount of 1000 carries 50 tax.
        /// </summary>
        public double Tax = 5;
        /// <summary>
        /// Tax calculation method setting. It starts at 1.
        /// </summary>
        public int TaxCalc = 1;
        /// <summary>
        /// Waste-rate handling flag. It starts at 1.
        /// </summary>
        public int ScrappageFlag = 1;

        /// <summary>
        /// Evaluated when each OwnCompanyData is constructed, so the default output folder follows
        /// PathService.DataRoot() at that moment.
        /// </summary>
        public string PhtsName = PathService.DataRoot();//出力先パス
    }
}
