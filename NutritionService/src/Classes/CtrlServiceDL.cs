/*
 * Loads pictures into PictureBox controls and fills combo boxes with lists. SetImage takes either
 * a file path or a photo ID whose bytes come from the database. Both overloads use the same steps
 * to shrink the picture to fit the box while keeping its aspect ratio. The combo methods bind a
 * list and set DisplayMember and ValueMember, and some put a blank entry with ID -1 first when
 * mode is true. Dispose frees the held Component through the standard dispose pattern with a
 * finalizer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GrapeCity.Win.Input.Interop;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Enums;
using Npgsql;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

using File = System.IO.File;

namespace NutritionService.Classes
{
    /// <summary>
    /// Control利用クラス
    /// データ処理部全体で使用する機能
    /// 
    /// ローカル用機能
    /// </summary>
    class CtrlServiceDL : IDisposable
    {
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        private bool disposed = false;

		/// <summary>
		/// パス名から画像を読み込み、PictureBoxに合わせて縮小して設定する
		/// </summary>
		public void SetImage(PictureBox picImage, string filePath, bool noImageDispFlg)
		{
			if (picImage == null) return;
			if (picImage.IsDisposed) return;

			filePath = filePath.Trim();
			if (filePath.Length == 0) return;
			// When noImageDispFlg is false, a path containing the no-image name after its first
			// character returns early, leaving the box's current image in place.
			if (!noImageDispFlg && filePath.IndexOf(PathService.NoImageName()) > 0) return;

			// A path that is not rooted is taken as relative to the image root.
			if (!Path.IsPathRooted(filePath))
			{
				filePath = PathService.ImageRoot() + filePath;
			}

			if (File.Exists(filePath))
			{
				// The stream is closed in the finally block even when FromStream throws on a file
				// that is not a readable image.
				FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
				try
				{
				int width = picImage.Width;
				int height = picImage.Height;
                using (System.Drawing.Image src = System.Drawing.Image.FromStream(fs))
                {
                // SIZING FIXED.
                double width_rate = Convert.ToDouble(picImage.Width) / Convert.ToDouble(src.Size.Width);
                double height_rate = Convert.ToDouble(picImage.Height) / Convert.ToDouble(src.Size.Height);

                // The smaller ratio is used so both sides fit, e.g. a 200x100 box and a 400x400
                // image give ratios 0.5 and 0.25, so 0.25 is chosen and the result is 100x100.
                double rate = width_rate > height_rate ? height_rate : width_rate;

                width = Convert.ToInt32(MathService.Round(src.Size.Width * rate, 0));
                height = Convert.ToInt32(MathService.Round(src.Size.Height * rate, 0));
                // A new bitmap at the scaled size is assigned to the box, and src and the file
                // stream are released afterwards, so the control holds only the new bitmap.
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(src, width, height);
                picImage.Image = bmp;
                }
				}
				finally
				{
				fs.Close();
				fs.Dispose();
				fs = null;
				}
			}
		}
		/// <summary>
		/// PhotiIdから、写真を取得する
		/// </summary>
		public void SetImage(PictureBox picImage, int PhotiId, bool noImageDispFlg)
		{
			if (picImage == null) return;
			if (picImage.IsDisposed) return;

			if (PhotiId <= 0) return;
			int width = picImage.Width;
			int height = picImage.Height;

            // The connection is disposed afterwards only when GetConnection returned true, so a
            // connection it reported false for is left as it was.
            bool connectionFlag = DBService.GetConnection();
            byte[] photobin = PhotoMasterManager.GetPhotoData(PhotiId);
            if (connectionFlag)
            {
                DBService.DisposeConnection();
            }

			// Missing photo data leaves the box's current image unchanged.
			if (photobin == null)
			{
				return;
			}
			else
			{
				using (System.IO.MemoryStream ms = new System.IO.MemoryStream(photobin))
				using (System.Drawing.Image src = System.Drawing.Image.FromStream(ms))
				{

				// SIZING FIXED.
				double width_rate = Convert.ToDouble(picImage.Width) / Convert.ToDouble(src.Size.Width);
				double height_rate = Convert.ToDouble(picImage.Height) / Convert.ToDouble(src.Size.Height);

				double rate = width_rate > height_rate ? height_rate : width_rate;

				width = Convert.ToInt32(MathService.Round(src.Size.Width * rate, 0));
				height = Convert.ToInt32(MathService.Round(src.Size.Height * rate, 0));
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(src, width, height);
				picImage.Image = bmp;
				}
			}
		}

        public void SetCombo分類(ClassicComboBox cbo, ClassificationType ItemClassificationType, bool mode)
		{
			//データ取得
			if (cbo.Items.Count != 0) return;

			// A combo that already has items has returned before this, so later calls keep the
			// first list; with mode true a blank entry with ID -1 goes first.
			if (mode == true)
			{
				List<ItemClassification> itemClassificationList = ItemClassificationManager.GetList((int)ItemClassificationType);
					ItemClassification ic = new ItemClassification();
					ic.ItemClassificationID = -1;
					itemClassificationList.Insert(0, ic);
					cbo.DataSource = itemClassificationList;
			}
			else
			{
				cbo.DataSource = ItemClassificationManager.GetList((int)ItemClassificationType );
			}
			cbo.ValueMember = "ItemClassificationID";
			cbo.DisplayMember = "ItemClassificationName";
		}

		public void SetCombo食品群(string pGroupCode,ClassicComboBox cbo, bool mode)
		{
			// With mode true a blank entry with ID -1 and an empty name is inserted first so the
			// combo can show no selection.
			List<FoodGroup> foodGroupList = FoodGroupManager.GetList();

			if (mode == true)
			{
				FoodGroup fg = new FoodGroup();
				fg.FoodGroupID = -1;
				fg.FoodGroupName = "";
				foodGroupList.Insert(0, fg);
			}

			cbo.DataSource = foodGroupList;
			cbo.DisplayMember = "FoodGroupName";
			cbo.ValueMember = "FoodGroupID";
		}

		public void SetCombo食品群_その他(string pGroupCode, ClassicComboBox cbo, bool mode)
		{
			List<FoodGroup> foodGroupList = FoodGroupManager.GetList();

				if (mode == true)
				{
					FoodGroup fg = new FoodGroup();
					fg.FoodGroupID = -1;
					fg.FoodGroupName = "";
					foodGroupList.Insert(0, fg);
				}

				// An extra entry with ID 20 and the name その他 is appended after the fetched groups,
				// so it is always the last item.
				FoodGroup fg1 = new FoodGroup();
				fg1.FoodGroupID = 20;
				fg1.FoodGroupName = "その他";
				foodGroupList.Add(fg1);

				cbo.DataSource = foodGroupList;
				cbo.DisplayMember = "FoodGroupName";
				cbo.ValueMember = "FoodGroupID";
		}

		/// <summary>
		/// バランス定数テーブルの値をコンボにセットする
		/// </summary>
        public void SetComboバランス設定(ClassicComboBox cbo)
		{
			List<BalanceTargetData> list = new List<BalanceTargetData>();
            List<BalanceTargetData> itemList = BalanceTargetDataManager.GetListItem(true);
			// A fixed entry named 食事摂取基準 with code 0 is placed ahead of the rows returned by
			// GetListItem(true).
			BalanceTargetData data = new BalanceTargetData();
			data.Name = "食事摂取基準";
			data.BalanceTargetCode = 0;
			list.Add(data);
			foreach (BalanceTargetData item in itemList)
			{
				list.Add(item);
			}

			cbo.DataSource = list;
			cbo.DisplayMember = "Name";
			cbo.ValueMember = "BalanceTargetCode";
		}

        /// <summary>
        /// SuppressFinalize runs after cleanup so the finalizer does not repeat it.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);

		}
		/// <summary>
		/// The disposing flag is true from Dispose, which frees the component; the finalizer passes
		/// false, so the component is not touched there, and a second call does nothing because
		/// disposed is already set.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					component.Dispose();
				}
			}
			this.disposed = true;
		}
		~CtrlServiceDL()
		{
			Dispose(false);
		}
    }
}
