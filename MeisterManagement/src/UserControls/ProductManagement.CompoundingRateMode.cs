/*
 * Handles the compounding-rate mode of the product composition screen. Toggling chkCompoundingRate
 * shows or hides the total-weight input, and leaving that input with the mode on recalculates the
 * food grid through SetList. SetList walks the top-level rows of flexFoodList: for ingredients and
 * additives it derives the rate from the weight, and for recipe and half-product rows it derives
 * weight and cost from the rate. It then writes the sums into flexFoodTotal.
 */
namespace MeisterManagement.UserControls
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using C1.Win.C1FlexGrid;

	using MeisterControls.UserControls;
	using MeisterControls.Classes;
	using MeisterManagement.Forms;
	using MasterCommon;

	/// <summary>
	/// 献立組成画面
	/// </summary>
    public partial class ProductManagement :UserControl
    {
		public List<InfoOrigin> GetListOrigin()
		{
			return AllFoodOrigin;
		}

		private void radAssortment_CheckedChanged(object sender, EventArgs e)
		{
			IsModified = true;
		}

		private void radAssortment2_CheckedChanged(object sender, EventArgs e)
		{
			// IsAssortment is updated before NoticeProductDataChanged is called.
			IsAssortment = radAssortment2.Checked;
			NoticeProductDataChanged();
			IsModified = true;
		}

		private void cmbDspStandard_SelectedIndexChanged(object sender, EventArgs e)
		{
			IsModified = true;
			NoticeProductDataChanged();
		}

		private void chkCompoundingRate_CheckedChanged(object sender, EventArgs e)
		{
			if (chkCompoundingRate.Checked)
			{
				lblAllWhite.Visible = true;
				numAllWhite.Visible = true;
				numAllWhite.Enabled = true;
			}else{
				lblAllWhite.Visible = false;
				numAllWhite.Visible = false;
				numAllWhite.Enabled = false;
			}
			// The input is cleared in both branches, so a hidden or reshown field starts empty.
			numAllWhite.Text = "";
		}

		private void numAllWhite_TextChanged(object sender, EventArgs e)
		{
			if (!chkCompoundingRate.Checked) return;
		}

		private void SetList()
		{
			DataRow dr;
			// The total weight is the basis for every rate; zero makes ingredient rates 0 instead
			// of dividing by zero.
			double allWhite = Convert.ToDouble(numAllWhite.Value);
			double totalWeight = 0;
			double totalCost = 0;
			double totalRate = 0;
			for (int i = flexFoodList.Rows.Fixed; i < flexFoodList.Rows.Count; i++) {
				object childProductType = flexFoodList.GetData(i,"ChildProductType");
				if (childProductType == null) continue;
				int productLevel = 0;
				if (flexFoodList.GetData(i, "ProductLevel") != null){
					productLevel = (int)flexFoodList.GetData(i, "ProductLevel");
				}
				// Rows without a child type, or nested below the top level, are skipped, so only
				// top-level rows feed the totals.
				if (productLevel > 0) continue;

				double weight = 0;
				double cost = 0;
				double rate = 0;
				switch ((ProductType)childProductType) {
					case ProductType.FoodIngredient:
					case ProductType.FoodAdditive:
						weight = 0;
						weight = (double)flexFoodList.GetData(i, "Weight");
						cost = (double)flexFoodList.GetData(i, "Cost");
						// Example: weight 30 with a total of 200 gives 30 / 200 * 100 = 15.
						rate = (allWhite == 0) ? 0 : weight / allWhite * 100;
						flexFoodList.SetData(i, "CompoundingRate", rate);
						totalWeight += weight;
						totalRate += rate;
						totalCost += cost;
						break;
					case ProductType.MaterialListReceipe:
					case ProductType.MaterialListHalfProduct:
						// Grid row i maps to the data table row at i minus the fixed header rows.
						dr = ProductDataTable.Rows[i - flexFoodList.Rows.Fixed];
						double baseWeight = (double)dr["BaseWeight"];
						double baseCost = (double)dr["BaseCost"];
						weight = 0;
						rate = GetCompoundingRateValue(i);
						// Example: rate 10 and total 200 give weight 20; with base cost 50 for
						// base weight 100, the cost is 10.
						weight = allWhite * rate / 100;
						flexFoodList.SetData(i, "Weight", weight);
						cost = (baseWeight == 0) ? 0 : baseCost * weight / baseWeight;
						flexFoodList.SetData(i, "Cost", cost);
						totalWeight += weight;
						totalRate += rate;
						totalCost += cost;
						break;
				}
			}
			// The totals go into row 0 of the totals grid.
			flexFoodTotal.SetData(0, "Weight", totalWeight);
			flexFoodTotal.SetData(0, "Cost", totalCost);
			flexFoodTotal.SetData(0, "CompoundingRate", totalRate);
		}

		private void numAllWhite_Leave(object sender, EventArgs e)
		{
			if (!chkCompoundingRate.Checked) return;
			SetList();
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
