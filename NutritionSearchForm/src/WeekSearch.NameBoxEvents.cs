/*
 * Event handlers for a form that refill its day-menu, item-menu and meal grids when name boxes, a
 * date box or a food-kind combo change, and that dispose the form's components. Each name box
 * remembers its last text and skips the refill when the text is unchanged. Otherwise it clears the
 * matching change flag, fills the grid with the matching init flag, and then stores the new text
 * as the old value.
 */
namespace NutritionSearchForm
{
    using System;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using GrapeCity.Win.Input.Interop;

    /// <summary>
    /// 献立の一括取込み画面の説明入力画面
    /// </summary>
    public partial class WeekSearch : global::System.Windows.Forms.Form
    {
        #region メソッド

        /// <summary>
        /// 献立名のリーブイベント
        /// </summary>
        private void txtDayMenuName_Leave(object sender, EventArgs e)
        {
            //処理変更なし
            if (this.OldDayName == txtDayMenuName.Text)
            {
                return;
            }

            // The change flag is cleared before the refill, and the grid fill receives initFlgDay
            // unchanged.
            this.changeFlgDay = false;

            // 日献立グリッド表示
            this.FillOneDayMenuGrid(this.initFlgDay);

            // Stored only after the fill, so leaving the box again with the same text returns
            // early and the grid is filled once.
            this.OldDayName = txtDayMenuName.Text;
        }
        #region 品目グリッド

        /// <summary>
        /// テキスト箱のEnter イベント
        /// </summary>
        private void edName_Enter(object sender, EventArgs e)
        {
            // Captured on entry so that KeyUp and Leave can both tell whether the name really
            // changed.
            this.OldItemName = edName.Text;
        }

        /// <summary>
        /// テキスト箱のキーアップイベント
        /// </summary>
        private void edName_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers a refill; other keys wait until the box is left.
            if(e.KeyCode == Keys.Return)
            {
                //処理変更なし
                if (this.OldItemName == edName.Text)
                {
                    return;
                }

                this.changeFlgItem = false;

                // 商品献立グリッド表示
                this.FillItemMenuGrid(this.initFlgItem);

                // Updating here means the Leave that follows a Return finds equal text and skips a
                // second fill.
                this.OldItemName = edName.Text;
            }
        }

        /// <summary>
        /// テキスト箱のリーブイベント
        /// </summary>
        private void edName_Leave(object sender, EventArgs e)
        {
            //処理変更なし
            if (this.OldItemName == edName.Text)
            {
                return;
            }

            this.changeFlgItem = false;

            // 商品献立グリッド表示
            this.FillItemMenuGrid(this.initFlgItem);

            this.OldItemName = edName.Text;
        }
        #endregion
        /// <summary>
        /// 計画日の献立日開始日のリーブイベント
        /// </summary>
        private void mealDateFrom_Leave(object sender, EventArgs e)
        {
            // 食事グリッド表示
            this.FillMealMenuGrid(this.initFlgMeal);
        }
                                        

        /// <summary>
        /// 食品区分コンボボックスの選択インデックス変更イベント
        /// </summary>
        private void cmbItemFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // There is no old-value check here, so every index change refills the item grid.
            this.changeFlgItem = false;

            // 商品献立グリッドをロードイベント
            this.FillItemMenuGrid(this.initFlgItem);
        }

        private void grdMealMenu_Click(object sender, EventArgs e)
        {

        }

        private void cmbSeason_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region ファンクション

        #region Dispose
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null, and base.Dispose runs in either case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion
        #endregion
    }
}
