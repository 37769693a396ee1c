/*
 * Reads the settings row with Id 1 from the allbasic table into an AllBasic object that holds
 * three tax values, each paired with a date. Any failure is logged and shown to the user, and an
 * object is returned either way. The class wraps one Component in the standard dispose pattern.
 */
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using Npgsql;
using System;
using System.ComponentModel;
using System.Reflection;

namespace NutritionService.DLayer
{
	internal class AllBasicDL : IDisposable
	{
		private bool disposed;
		private Component component = new Component();
		public AllBasic GetAllBasic()
		{
			PosGreService posGreService = new PosGreService();
			AllBasic allBasic = new AllBasic();
			string commandText = "";
			commandText = "SELECT * FROM allbasic WHERE Id = 1";
			AllBasic result;
			try
			{
				using (NpgsqlCommand command = posGreService.GetCommand(commandText))
				{
					using (NpgsqlDataReader npgsqlDataReader = command.ExecuteReader())
					{
						if (npgsqlDataReader.HasRows)
						{
							// Each DBService call is given a fallback of 0 or DateTime.MinValue;
							// if no row matches, the returned object keeps the values it was
							// constructed with.
							while (npgsqlDataReader.Read())
							{
								allBasic.Tax1 = DBService.GetInt("Tax1", 0, npgsqlDataReader);
								allBasic.TaxDate1 = DBService.GetDateTime("TaxDate1", DateTime.MinValue, npgsqlDataReader);
								allBasic.Tax2 = DBService.GetInt("Tax2", 0, npgsqlDataReader);
								allBasic.TaxDate2 = DBService.GetDateTime("TaxDate2", DateTime.MinValue, npgsqlDataReader);
								allBasic.Tax3 = DBService.GetInt("Tax3", 0, npgsqlDataReader);
								allBasic.TaxDate3 = DBService.GetDateTime("TaxDate3", DateTime.MinValue, npgsqlDataReader);
							}
						}
						npgsqlDataReader.Close();
					}
				}
			}
			catch (Exception ex)
			{
				BLogic.LogTblManager.Save((int)MessageIndex.ERROR_MSG, base.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
				Forms.DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ex.Message);
			}
			// This is also reached after an exception, so the object comes back with whatever
			// fields were read before the failure.
			result = allBasic;
			return result;
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The disposed flag makes repeat calls do nothing, and the component is released only on
		/// the explicit Dispose path, never from the finalizer.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					this.component.Dispose();
				}
				this.disposed = true;
			}
		}
		~AllBasicDL()
		{
			this.Dispose(false);
		}
	}
}
