using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NutritionControls.UserControls
{
  public partial class FoodMenuPlannerMeal: UserControl
  {
    private void grdMenuList_Click( object sender, System.EventArgs e )
    {
      string foodName = "";
      //選択している行とグリッドの行が一緒なら実行しない
      if ( this.nowItemMenuID == this.grdMenuList.Row )
      {
        return;
      }

      this.nowItemMenuID = this.grdMenuList.Row; //選択した行を記憶

      this.grdMenuList.Cols[ "name" ].AllowEditing = false;


      //栄養成分量の第一メニューの選択行を反転させる処理
      int j = 0; //ヘッダ行を算出するために全ての行を見ていったか把握するための変数
      foreach ( Row r in this.grdFoodList.Rows )
      {
        //食品番号列に"≪≪"が入っていればヘッダーレコード
        if ( r[ grdNumber ] != null && r[ grdNumber ].ToString() == oneItemMenuNameStar )
        {
          j++;
          //選択した行まで来たら
          if ( j == this.grdMenuList.Row )
          {
            if ( this.grdMenuList.GetData( this.grdMenuList.Row, "Name" ) != null )
            {
              foodName = this.grdMenuList.GetData( this.grdMenuList.Row, "Name" ).ToString();
              //先頭の◆は削除
              if ( foodName.Length > 0 && foodName.Substring( 0, 1 ) == "◆" )
              {
                foodName = foodName.Substring( 1, foodName.Length - 1 );
              }
              //食品名が同じ見つけたら食品表のその行を選択させる
              if ( foodName.ToString() == r[ grdName ].ToString() )
              {
                this.grdFoodList.Row = r.Index;
              }
            }
          }
          //選択していない行は
          else
          {
            //食品リストの栄養成分量部分の選択を解除
            r.Selected = false;
          }
        }
      }

      //食材マスター行レコードを取得し、代わりのメソッドへ渡すオブジェクト数を作る
      List<NutritionService.BObject.OneItemMenuMeterialMaster> MenuList =
        new List<NutritionService.BObject.OneItemMenuMeterialMaster>();

      string s = "";

      //選択行から値を格納してゆく
      for ( int k = this.grdFoodList.Row + 1; k < this.grdFoodList.Rows.Count; k++ )
      {
        //レコードチェック
        if ( this.grdFoodList.GetData( k, grdNumber ) == null
          || this.grdFoodList.GetData( k, grdNumber ).ToString().Trim().Length == 0 )
        {
          break;
        }

        NutritionService.BObject.OneItemMenuMeterialMaster y = new NutritionService.BObject.OneItemMenuMeterialMaster();

        //食品番号を格納
        y.FoodNumber = this.grdFoodList.GetData( k, grdNumber ).ToString();

        //摂取量をDoubleで格納
        if ( this.grdFoodList.GetData( k, grdQuantity ) == null )
        {
          y.QuantityConsumed = 0;
        }
        else
        {
          //食材の摂取量セルにｇをつけて"〜 ｇ"のパターンを消してDoubleで取る
          s = ( this.grdFoodList.GetData( k, grdQuantity ) ).ToString();
          s = NutritionService.Classes.StringService.RemoveChar( s, "g", "" );

          if ( NutritionService.Classes.NMService.IsNumeric( s ) )
          {
            double q = NutritionService.Classes.NMService.ConvertToDouble( s );

            //人数での補正
            if ( this.noOfPersons > 1 )
            {
              q /= this.noOfPersons;
            }

            //重量補正値算出
            double scrapWeight = 0;
            double scrapWeightAfter = 0;
            double scrapWeightBefore = 0;
            scrapWeight = NutritionService.BLogic.FoodIngredientManager.
              GetScrappageRate( ref scrapWeightBefore, ref scrapWeightAfter, y.FoodNumber );

            //重量補正値から摂取量算出
            scrapWeight = NutritionService.Classes.CalcService.RetuCalc(
              this.scrapFlag, this.weightChangeFlag, scrapWeightBefore, scrapWeightAfter );
            q *= scrapWeight;

            y.QuantityConsumed = q;
          }
        }
        //この時点で食品番号と摂取量が入っているので、これをリストにどんどん詰めていく
        MenuList.Add( y );
      }

      //一覧（一人用）食材数料グリッド，栄養成分量（一人用）グリッドの表示
      UserControlClasses.FoodMenuPlannerMealService.ShowIngredients( this.grdFoodList,
            this.grdItemNutrient,
            this.grdFoodList.Row );

      //食材毎の栄養成分量グリッドを初期化し表示しない
      ClearGrid( this.grdFoodNutrient, 2 );

      //食材選択時に食材毎の栄養成分量グリッドを閉じる処理
      if ( this.DisplayMenu != null )
      {
        this.DisplayMenu.Invoke( "Item" );
      }

      //食品リストから食材のグリッド選択したレコードを持つ食材マスターの行の食品記号データ渡し
      if ( GridItemMasterItemSelected != null )
      {
        this.GridItemMasterItemSelected.Invoke( MenuList );
      }
    }
  }
}
