/*
 * Business-layer wrapper around YakusokuSyokujiSenDataDL for list, lookup, save and delete. Each
 * public method takes the database connection through DBService, creates a new data-layer object
 * in a using block, and passes its arguments straight through. It returns the data layer's result
 * unchanged, then releases the connection only when GetConnection returned true. The class keeps
 * no record data between calls; its dispose logic only releases an internal Component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NutritionService.Classes;
using System.Windows.Forms;
using Npgsql;
using NutritionPersonalInf.DLayer;
using NutritionPersonalInf.BObject;
using System.Windows;

namespace NutritionPersonalInf.BLogic
{
	public class YakusokuSyokujiSenDataManager : IDisposable 
	{
		public List<YakusokuSyokujiSenData> GetList()
		{
			List<YakusokuSyokujiSenData> yakusokuSyokujiSenDataList = new List<YakusokuSyokujiSenData>();

			// The flag decides at the end whether this method calls DisposeConnection; when
			// GetConnection returns false, the connection is left as it is.
			bool blnPropertyGetConnectionReturnFlag = NutritionService.Classes.DBService.GetConnection();
			{
				// A new data-layer object is created and disposed for every call, so nothing from
				// one call carries over to the next.
				using (NutritionPersonalInf.DLayer.YakusokuSyokujiSenDataDL objYakusokuSyokujiSenData = new YakusokuSyokujiSenDataDL())
				{
					yakusokuSyokujiSenDataList = objYakusokuSyokujiSenData.GetList();
				}
			}

			// Checked only after the data-layer call has returned, so the connection stays
			// available for the whole read.
			if (blnPropertyGetConnectionReturnFlag)
			{
				NutritionService.Classes.DBService.DisposeConnection();
			}

			return yakusokuSyokujiSenDataList;
		}
		// 20140120 ADD Start
		public YakusokuSyokujiSenData GetItem(int intID, bool flg)
		{
			// This instance is always replaced by what the data layer returns, so a null from
			// GetItem reaches the caller as null.
			YakusokuSyokujiSenData yakusokuSyokujiSenData = new YakusokuSyokujiSenData();

			bool blnPropertyGetConnectionReturnFlag = NutritionService.Classes.DBService.GetConnection();
			{
				using (NutritionPersonalInf.DLayer.YakusokuSyokujiSenDataDL objYakusokuSyokujiSenData = new YakusokuSyokujiSenDataDL())
				{
					yakusokuSyokujiSenData = objYakusokuSyokujiSenData.GetItem(intID, flg);
				}
			}

			if (blnPropertyGetConnectionReturnFlag)
			{
				NutritionService.Classes.DBService.DisposeConnection();
			}

			return yakusokuSyokujiSenData;
		}

		/// <summary>
		/// Same steps as the overload above, but with no flag passed to the data layer.
		/// </summary>
		public YakusokuSyokujiSenData GetItem(int intID)
		{
			YakusokuSyokujiSenData yakusokuSyokujiSenData = new YakusokuSyokujiSenData();

			bool blnPropertyGetConnectionReturnFlag = NutritionService.Classes.DBService.GetConnection();
			{
			    using (NutritionPersonalInf.DLayer.YakusokuSyokujiSenDataDL objYakusokuSyokujiSenData = new YakusokuSyokujiSenDataDL())
			    {
			        yakusokuSyokujiSenData = objYakusokuSyokujiSenData.GetItem(intID);
			    }
			}

			if (blnPropertyGetConnectionReturnFlag)
			{
			    NutritionService.Classes.DBService.DisposeConnection();
			}

			return yakusokuSyokujiSenData;
		}
		/// <summary>
		/// 給食展開情報履歴確認
		/// </summary>
		/// <param name="str食種名">食種名</param>
		/// <param name="blnFlg">UPDATE判定</param>
		/// <returns>取得した約束食事箋データ</returns>
		public YakusokuSyokujiSenData GetItem(string str食種名, bool blnFlg)
		{
			YakusokuSyokujiSenData yakusokuSyokujiSenData = new YakusokuSyokujiSenData();

			bool blnPropertyGetConnectionReturnFlag = NutritionService.Classes.DBService.GetConnection();
			{
				using (NutritionPersonalInf.DLayer.YakusokuSyokujiSenDataDL objYakusokuSyokujiSenData = new YakusokuSyokujiSenDataDL())
				{
					yakusokuSyokujiSenData = objYakusokuSyokujiSenData.GetItem(str食種名, blnFlg);
				}
			}

			if (blnPropertyGetConnectionReturnFlag)
			{
			    NutritionService.Classes.DBService.DisposeConnection();
			}

			return yakusokuSyokujiSenData;

		}
		// 20140120 ADD End

		public bool Save(string pGroupCode, YakusokuSyokujiSenData rYakusokuSyokujiSenData)
		{
			// Replaced by the data layer's own result; false is returned only if that call reports
			// false.
			bool blnSaveReturnFlag = false;

			bool blnPropertyGetConnectionReturnFlag = NutritionService.Classes.DBService.GetConnection();
			{
				 using (NutritionPersonalInf.DLayer.YakusokuSyokujiSenDataDL objYakusokuSyokujiSenData = new YakusokuSyokujiSenDataDL())
				 {
						blnSaveReturnFlag = objYakusokuSyokujiSenData.Save(pGroupCode, rYakusokuSyokujiSenData);
				 }
			}

			if (blnPropertyGetConnectionReturnFlag)
			{
				NutritionService.Classes.DBService.DisposeConnection();
			}

			return blnSaveReturnFlag;
		}



		public bool Delete(YakusokuSyokujiSenData rYakusokuSyokujiSenData)
		{
			bool blnDeleteReturnFlag = false;

			bool blnPropertyGetConnectionReturnFlag = NutritionService.Classes.DBService.GetConnection();
			{
				using (NutritionPersonalInf.DLayer.YakusokuSyokujiSenDataDL objYakusokuSyokujiSenData = new YakusokuSyokujiSenDataDL())
				{
				    blnDeleteReturnFlag = objYakusokuSyokujiSenData.Delete(rYakusokuSyokujiSenData);
				}
			}

			if (blnPropertyGetConnectionReturnFlag)
			{
			    NutritionService.Classes.DBService.DisposeConnection();
			}

			return blnDeleteReturnFlag;
		}



		#region IDisposable メンバ


        /// <summary>
        /// The only resource the Dispose methods release.
        /// </summary>
        private Component component = new Component();
        private bool disposed = false;
        public YakusokuSyokujiSenDataManager() { } 

        /// <summary>
        /// SuppressFinalize stops the finalizer from running later, because cleanup has already
        /// been done here.
        /// </summary>
        public void Dispose()                
        {            Dispose(true);
            GC.SuppressFinalize(this);        
        }

        private void Dispose(bool disposing)
        {            if (!disposed)
            {                if (disposing)
                {                    component.Dispose();
                }
                // Set even on the finalizer path, where the component was not touched.
                disposed = true;
            }
        }

		/// <summary>
		/// Passes false, so the finalizer never disposes the managed component; it only marks the
		/// object as disposed.
		/// </summary>
		~YakusokuSyokujiSenDataManager()
        {            Dispose(false);
        }

		#endregion
	}
}
