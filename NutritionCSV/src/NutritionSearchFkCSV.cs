/*
 * Dialog that lists food kinds from FoodKindMasterManager in a grid, lets the user toggle a ● mark
 * on rows by double-clicking, and hands the marked rows' IDs and codes back through public fields.
 * The Load handler and the IsLoad setter both rebuild the grid through FillSearchFoodKindGrid.
 * Selected_DataNum holds the outcome: -1 after cancel or reload, 0 when OK found no marks,
 * otherwise the number of rows collected into the two lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService;
using NutritionService.Forms;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.BObject;

namespace NutritionCSV
{
	public partial class NutritionSearchFkCSV : Form
	{
		string GroupCode = NMService.isGroupId;
		public int Selected_DataNum = 0;
		public List<int> Selected_FoodKindID = new List<int>();//フォームを呼んだ先に戻す事項１
		public List<int> Selected_FoodKindCode = new List<int>();//フォームを呼んだ先に戻す事項２

		public NutritionSearchFkCSV()
		{
			InitializeComponent();
		}

		/// <summary>
		/// グリッドのフィル完了
		/// </summary>
		public bool IsLoad
		{
			// Only a true value acts: it discards earlier selections and refills the grid, so one
			// form instance can be reused; false does nothing.
			set
			{
				if (value == true)
				{
					Selected_FoodKindID = new List<int>();
					Selected_FoodKindCode = new List<int>();
					Selected_DataNum = -1;
					FillSearchFoodKindGrid();
				}
			}
		}

		private void NutritionSearchFkCSV_Load(object sender, EventArgs e)
		{
			//食種取得
			//食種一覧
			//--グリッド設定
			this.grdFoodKind.Cols.Count = 5;
			// Captions and widths set here are replaced once the fill binds the DataTable, which
			// is why the fill sets widths and hidden columns again by name.
			this.grdFoodKind.DataSource = null;
			this.grdFoodKind.Cols[0].Caption = "FoodKindID";
			this.grdFoodKind.Cols[1].Caption = "FoodKindCode";
			this.grdFoodKind.Cols[2].Caption = "選択";
			this.grdFoodKind.Cols[3].Caption = "食種名";
			this.grdFoodKind.Cols[4].Caption = "説明";


			this.grdFoodKind.Cols[0].Width = 90;
			this.grdFoodKind.Cols[1].Width = 95;
			this.grdFoodKind.Cols[2].Width = 35;
			this.grdFoodKind.Cols[3].Width = 240;
			this.grdFoodKind.Cols[4].Width = 230;
			this.grdFoodKind.Cols[0].Visible = false;
			this.grdFoodKind.Cols[1].Visible = false;
			FillSearchFoodKindGrid();
		}

		/// <summary>
		///食種一覧フィル
		/// </summary>
		private void FillSearchFoodKindGrid()
		{
			DataTable dt = new DataTable();
			DataColumn col0 = new DataColumn("FoodKindID", System.Type.GetType("System.Int32"));
			col0.Caption = "FoodKindID";//グリッドのカラムタイトル

			dt.Columns.Add(col0);
			DataColumn col1 = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
			col1.Caption = "FoodKindCode";

			dt.Columns.Add(col1);
			DataColumn col2 = new DataColumn("Selected", System.Type.GetType("System.String"));
			col2.Caption = "選択";
			dt.Columns.Add(col2);
			DataColumn col3 = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
			col3.Caption = "食種";
			dt.Columns.Add(col3);
			DataColumn col4 = new DataColumn("Explanation", System.Type.GetType("System.String"));
			col4.Caption = "説明";
			dt.Columns.Add(col4);
			
			//マスタ一覧取得する

			foreach (FoodKindMaster rFoodKindMaster in NutritionService.BLogic.FoodKindMasterManager.GetList())
			{
				DataRow dr = dt.NewRow();
				dr["FoodKindID"] = rFoodKindMaster.FoodKindID;
				dr["FoodKindCode"] = rFoodKindMaster.FoodKindCode;
				dr["Selected"] = "";
				dr["FoodKindName"] = rFoodKindMaster.FoodKindName;
				dr["Explanation"] = rFoodKindMaster.Explanation;
				dt.Rows.Add(dr);
			}
			//24行保つよう追加
			if (dt.Rows.Count > 24)
			{
				this.grdFoodKind.DataSource = dt;
			}
			for (int i = dt.Rows.Count; i < 24; i++)
			{
				DataRow dr = dt.NewRow();
				dt.Rows.Add(dr);
			}
			//-一覧グリッドに、表示する
			this.grdFoodKind.DataSource = dt;
			this.grdFoodKind.Cols["FoodKindID"].Width = 90;
			this.grdFoodKind.Cols["FoodKindCode"].Width = 95;
			this.grdFoodKind.Cols["Selected"].Width = 35;
			this.grdFoodKind.Cols["FoodKindName"].Width = 210;
			this.grdFoodKind.Cols["Explanation"].Width = 210;
			// ID and code stay hidden but are read back by column name when OK is pressed.
			this.grdFoodKind.Cols["FoodKindID"].Visible = false;
			this.grdFoodKind.Cols["FoodKindCode"].Visible = false;
		}

		#region 呼び出し元へ返す　３つの值

		/// <summary>
		/// キャンセルボタン押下2013.3.6修正
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Sets -1 so a cancel reads differently from an OK that found no marks.
			Selected_DataNum = -1;
			Selected_FoodKindID.Clear();
			Selected_FoodKindCode.Clear();
		}

		/// <summary>
		/// ＯＫボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			int i = 0;
			Selected_DataNum = 0;
			// Walks every grid row and collects those whose Selected cell holds ●; a row whose
			// values fail to convert is not counted.
			for (i = 0; i < this.grdFoodKind.Rows.Count; i++)
			{
				if (Convert.ToString(this.grdFoodKind[i, "Selected"]) == "●")
				{
					try
					{
						Selected_FoodKindID.Add(Convert.ToInt32(this.grdFoodKind[i, "FoodKindID"]));
						Selected_FoodKindCode.Add(Convert.ToInt32(this.grdFoodKind[i, "FoodKindCode"]));
						Selected_DataNum += 1;
					}
					catch
					{ }
				}
			}
			// Both buttons carry DialogResult.Cancel, so the dialog result does not tell OK from
			// cancel; with nothing marked this shows message I2006 and leaves Selected_DataNum at
			// 0.
			if (Selected_DataNum <= 0)
			{
				DisplayMessage.ShowDialogMessage("I2006", NutritionService.Enums.MessageType.Info);
				return;
			}
		}
		#endregion

		private void grdFoodKind_Click(object sender, EventArgs e)
		{

		}
		private void grdFoodKind_DoubleClick(object sender, EventArgs e)
		{
			// Rows whose FoodKindID cell is null are ignored.
			if (this.grdFoodKind[this.grdFoodKind.RowSel, "FoodKindID"] == null) { return; }
			// Toggles the mark: ● becomes empty, empty becomes ●, and any other text is left as it
			// is.
			if (this.grdFoodKind[this.grdFoodKind.RowSel, "Selected"].ToString() == "●")
			{
				//選択マークすでにあり
				this.grdFoodKind[this.grdFoodKind.RowSel, "Selected"] = "";
			}
			else
			{
				if (this.grdFoodKind[this.grdFoodKind.RowSel, "Selected"].ToString() == "")
				{
					//選択マーク出力
					this.grdFoodKind[this.grdFoodKind.RowSel, "Selected"] = "●";
				}
			}

		}
}
}
