/*
 * Loads, lists, saves, searches and deletes one-meal menu masters and their per-item detail rows
 * by passing each call to the data-layer classes. Every method creates a fresh data-layer object
 * inside a using block, so it is disposed when the call returns, even if it throws. The save
 * methods work in a fixed order: first the master is written, and its returned id is taken. Then
 * each detail's item master is saved if needed, and the detail is stamped with both ids and saved
 * through OneItemMenuDataManager. A detail can only point at its master once the master's id is
 * known.
 */
using System;
using System.Collections.Generic;
using EiyouPathV50.Service.Util;
using EiyouPathV50.Service.Classes;
using EiyouPathV50.Service.DLayer;
using EiyouPathV50.Service.BObject;


namespace EiyouPathV50.Service.BLogic
{
	/// <summary>
	/// Nearly every member is static and holds no fields, so calls share no state here beyond what
	/// the data layer keeps.
	/// </summary>
	public class OneMealMenuMasterManager
	{
		#region GetItem
		/// <summary>
		/// マスタ情報を取得する(詳細もある)
		/// </summary>
		/// <param name="rOneMealMenuMasterId"></param>
		/// <returns></returns>
		public static OneMealMenuMaster GetItem(int rOneMealMenuMasterId)
		{
			// Passes false, so only the master row is read and the detail list is not filled by
			// this overload.
			return GetItem(rOneMealMenuMasterId, false);
		}

		/// <summary>
		/// アレルギー項目IDを返します
		/// </summary>
		/// <param name="rMenuId">献立ID</param>
		/// <returns></returns>
		public static List<int> GetAllergyItemId(int rMenuId)
		{
			List<int> alleryItem = new List<int>();
			
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				// Returning inside the using block still disposes the data-layer object before the
				// caller gets the list.
				return dl.GetAllergyItemId(rMenuId);
			}
		}

		/// <summary>
		/// アレルギー情報を返します
		/// </summary>
		/// <param name="rMenuId">献立ID</param>
		/// <returns></returns>
		public static OneMealMenuAllergy GetAllergyItem(int rMenuId)
		{
			List<int> alleryItem = new List<int>();

			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetAllergyItem(rMenuId);
			}
		}

		/// <summary>
		/// マスタ情報を取得する(詳細はない)
		/// </summary>
		/// <param name="rMenuName"></param>
		/// <returns></returns>
		public static OneMealMenuMaster GetItem(string rMenuName)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetItem(rMenuName);
			}
		}

		/// <summary>
		/// マスタ情報を取得する
		/// </summary>
		/// <param name="oneMealMenuMasterId"></param>
		/// <param name="getDetailRecords"></param>
		/// <returns></returns>
		public static OneMealMenuMaster GetItem(int oneMealMenuMasterId, Boolean getDetailRecords)
		{
			//マスタ情報取得
			OneMealMenuMaster oneMealMenuMaster;
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				// The master's data-layer object is disposed before the detail reader is created,
				// so the two are never open at once.
				oneMealMenuMaster = dl.GetItem(oneMealMenuMasterId);
			}

			//マスタが取得できない場合は、以下の処理を行わない
			if ( oneMealMenuMaster != null )
			{
				if (getDetailRecords)
				{
					//明細情報取得
					using (OneItemMenuDataDL dlData = new OneItemMenuDataDL())
					{
						// Replaces the object's detail list with the rows read for the same id
						// that loaded the master.
						oneMealMenuMaster.ObjOneItemMenuData = dlData.GetList(oneMealMenuMasterId);
					}
				}
			}

			return oneMealMenuMaster;
		}
		#endregion

		#region GetList

		/// <summary>
		/// マスタ情報リストを取得する
		/// </summary>
		/// <returns></returns>
		public static List<OneMealMenuMaster> GetList()
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetList();
			}
		}

		/// <summary>
		/// マスタ情報リストを取得する
		/// </summary>
		/// <param name="sDate"></param>
		/// <param name="eDate"></param>
		/// <returns></returns>
		public static List<OneMealMenuMaster> GetList(DateTime sDate, DateTime eDate)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetList(sDate, eDate);
			}
		}

		#endregion

		#region Save
		/// <summary>
		/// 保存
		/// </summary>
		/// 
		/// <returns></returns>
		public static int Update(OneMealMenuMaster oneMealMenuMaster, int id)
		{
			int i = 0;
			// This starting value is overwritten by the data layer's return below; only that
			// returned id is used afterwards.
			int MealMenuMasterID = oneMealMenuMaster.MealMenuMasterID;

			//エントリ共通部分保存
			using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
			{
				// The id returned here is written into every detail below and is also the method's
				// result.
				MealMenuMasterID = oneMealMenuMasterDL.Update(oneMealMenuMaster, id);
			}

			// Runs after the master update and before any detail is saved. The loop then saves
			// every detail held in the object's list again.
			OneItemMenuMasterManager.DataDelete(id);
			foreach (OneItemMenuData oneItemMenuData in oneMealMenuMaster.ObjOneItemMenuData)
			{
				int OneItemMenuMasterId = oneItemMenuData.OneItemMenuMasterItem.OneItemMasterID;

				// A new item master is saved when the item is not flagged for display or has no id
				// yet. For example, an item with DisplayFlag true and id 12 keeps 12, while one
				// with id 0 gets the id that Save returns.
				if ((! oneItemMenuData.OneItemMenuMasterItem.DisplayFlag ) || OneItemMenuMasterId <= 0)
				{
					//献立項目保存
					OneItemMenuMasterId =  OneItemMenuMasterManager.Save(oneItemMenuData.OneItemMenuMasterItem);
				}

				// Each detail is linked to its item master and its meal master before it is saved,
				// so the save sees both keys.
				oneItemMenuData.OneItemMenuMasterID  = OneItemMenuMasterId;
				oneItemMenuData.MealMenuMasterID   = MealMenuMasterID;
				OneItemMenuDataManager.Save(oneItemMenuData);
				i++;
			}

			return MealMenuMasterID;
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// 
		/// <returns></returns>
		public static int Save(OneMealMenuMaster oneMealMenuMaster)
		{
			int MealMenuMasterID = oneMealMenuMaster.MealMenuMasterID;

			//エントリ共通部分保存
			using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
			{
				// As in Update, the id returned by the data layer replaces the object's own id and
				// is linked to every detail.
				MealMenuMasterID = oneMealMenuMasterDL.Save(oneMealMenuMaster);
			}

			// Details are saved one by one in list order. An exception part-way leaves the earlier
			// rows already written.
			foreach (OneItemMenuData oneItemMenuData in oneMealMenuMaster.ObjOneItemMenuData)
			{
				int OneItemMenuMasterId = oneItemMenuData.OneItemMenuMasterItem.OneItemMasterID;

				if ((! oneItemMenuData.OneItemMenuMasterItem.DisplayFlag ) || OneItemMenuMasterId <= 0)
				{
					//献立項目保存
					OneItemMenuMasterId =  OneItemMenuMasterManager.Save(oneItemMenuData.OneItemMenuMasterItem);
				}
				oneItemMenuData.OneItemMenuMasterID  = OneItemMenuMasterId;
				oneItemMenuData.MealMenuMasterID   = MealMenuMasterID;
				OneItemMenuDataManager.Save(oneItemMenuData);
			}

			return MealMenuMasterID;
		}

		/// <summary>
		/// 保存
		/// </summary>
		/// 
		/// <returns></returns>
		public static int Save(OneMealMenuMaster oneMealMenuMaster, int dayType)
		{
			int MealMenuMasterID = oneMealMenuMaster.MealMenuMasterID;

			// When Displayflag is true, nothing is written, and the object's existing
			// MealMenuMasterID is returned unchanged.
			if (!oneMealMenuMaster.Displayflag )
			{
				//エントリ共通部分保存
				using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
				{
					MealMenuMasterID = oneMealMenuMasterDL.Save(oneMealMenuMaster);
				}

				foreach (OneItemMenuData oneItemMenuData in oneMealMenuMaster.ObjOneItemMenuData)
				{
					int OneItemMenuMasterId = 0;

					// Same rule as the other saves: an undisplayed item or one with an id of 0 or
					// less is saved first. Otherwise its existing id is reused, as in the else
					// branch.
					if (!oneItemMenuData.OneItemMenuMasterItem.DisplayFlag || oneItemMenuData.OneItemMenuMasterItem.OneItemMasterID <= 0)
					{
						//献立項目保存
						OneItemMenuMasterId = OneItemMenuMasterManager.Save(oneItemMenuData.OneItemMenuMasterItem);
					}
					else
					{
						OneItemMenuMasterId = oneItemMenuData.OneItemMenuMasterItem.OneItemMasterID;
					}
					oneItemMenuData.OneItemMenuMasterID = OneItemMenuMasterId;
					oneItemMenuData.MealMenuMasterID = MealMenuMasterID;
					// Unlike the other two saves, this one sets ItemMenuID to -1 on every detail
					// before handing it to OneItemMenuDataManager.Save.
					oneItemMenuData.ItemMenuID = -1;
					OneItemMenuDataManager.Save(oneItemMenuData);
				}
			}

			return MealMenuMasterID;
		}


		public static bool SearchFoodKindCode(int rFoodKindCode)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.SearchFoodKindCode(rFoodKindCode);
			}
		}

		//日付、検索コード、献立名
		public static int SearchOneMealMenuMaster(string menuDate, int foodKindCode, string menuName,bool displayFlag)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				// The four search values are passed through unchanged; the count or id returned
				// comes straight from the data layer.
				return dl.SearchOneMealMenuMaster(menuDate, foodKindCode, menuName, displayFlag);
			}
		}

		/// <summary>
		/// 一食献立マスタ情報を検索する
		/// </summary>
		/// <param name="rDate1">date1</param>
		/// <param name="rDate2">date2</param>
		/// <param name="FoodKindId">食事・間食区分(1:朝、2:昼、3:夕、4:夜食、5:間食、6:補食)</param>
		/// <param name="MenuName">献立名</param>
		/// <returns></returns>
		public static List<OneMealMenuMaster> GetListDetail(DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
				{
                    // Same as the five-argument overload, with the sort argument fixed at 2.
                    return dl.GetListDetail(rDate1, rDate2, FoodKindId, MenuName, 2);
				}
		}

		/// <summary>
		/// 一食献立マスタ情報を検索する
		/// </summary>
		/// <param name="rDate1">date1</param>
		/// <param name="rDate2">date2</param>
		/// <param name="FoodKindId">食事・間食区分(1:朝、2:昼、3:夕、4:夜食、5:間食、6:補食)</param>
		/// <param name="MenuName">献立名</param>
		/// <returns></returns>
        public static List<OneMealMenuMaster> GetListDetail(DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int SortByDate)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
                return dl.GetListDetail(rDate1, rDate2, FoodKindId, MenuName, SortByDate);
			}
		}
		#endregion
		#region Delete
		/// <summary>
		/// 献立マスタ情報を削除する
		/// </summary>
		/// <param name="MealMenuMasterID">献立マスタID</param>
		/// <returns></returns>
		public static bool Delete(int MealMenuMasterID)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.Delete(MealMenuMasterID);
			}
		}

		/// <summary>
		/// 選択された献立があって、献立名が同じかどうかをチェック
		/// </summary>
		/// <param name="strMenuName">献立名</param>
		/// <returns></returns>
		public static int GetCountByMenuName(string strMenuName)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				// Passes an empty string for the date argument; the two-argument overload forwards
				// the caller's value instead.
				return dl.GetCountByMenuName(strMenuName, "");

			}
		}

		/// <summary>
		/// 選択された献立があって、献立名が同じかどうかをチェック
		/// </summary>
		/// <param name="strMenuName">献立名</param>
		/// <returns></returns>
		public static int GetCountByMenuName(string strMenuName,string dt)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetCountByMenuName(strMenuName, dt);

			}
		}
		/// <summary>
		/// 選択された献立があって、献立名が同じかどうかをチェック
		/// </summary>
		/// <param name="strMenuName">献立名</param>
		/// <returns></returns>
		public static int GetCodeByMenuName(string strMenuName, string dt)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetCodeByMenuName(strMenuName, dt);

			}
		}
		public static int GetIdByMenuName(string strMenuName, string dt)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetIdByMenuName(strMenuName, dt);

			}
		}

		public static int GetCountByMenu(int id, string strMenuName, DateTime menudate)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetCountByMenu(id,strMenuName, menudate);

			}
		}

		/// <summary>
		/// 選択された献立があって、献立名が同じかどうかをチェックその２
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="strMenuName">献立名</param>
		/// <returns></returns>
		public static int GetCountByMenuName(int id,string strMenuName)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				// Forwards the id and name with an empty date string to the three-argument
				// data-layer check.
				return dl.GetCountByMenuName(id, strMenuName, "" );

			}
		}


		/// <summary>
		/// 選択された献立があって、献立名が同じかどうかをチェックその２
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="strMenuName">献立名</param>
		/// <returns></returns>
		public static int GetCountByMenuName(int id, string strMenuName, string dt)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetCountByMenuName(id, strMenuName, dt);

			}
		}

		/// <summary>
		/// 選択された献立があって、画像名が既に使われているとかどうかをチェック
		/// </summary>
		/// <param name="strImageFileName">画像ファイル名</param>
		/// <returns></returns>
		public static int GetCountByImage(string strImageFileName)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.GetCountByImage(strImageFileName);

			}
		}

		public static int SearchOneMealMenuDataByName(string MealName, int FoodKindCode, string MenuDate)
		{
			using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
			{
				return dl.SearchOneMealMenuDataByName(MealName, FoodKindCode, MenuDate);

			}
		}
		#endregion
		
        /// <summary>
        /// Unlike the rest of the class, this is an instance method, so a caller needs an object of
        /// the class to use it.
        /// </summary>
        public int SearchOneMealMenuCount(int id)
        {
            using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
            {
                return dl.SearchOneMealMenuCount(id);

            }

		}
	}
}
