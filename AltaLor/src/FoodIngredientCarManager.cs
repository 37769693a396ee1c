namespace AltaLor
{
    /// <summary>
    /// Static facade over FoodIngredientCarDL; each database method opens a connection only when
    /// none is open and closes only the one it opened.
    /// </summary>
    public class FoodIngredientCarManager
	{
		/// <summary>
		/// Проверяет наличие калькуляционной карты.
		/// </summary>
		/// <param name="productType">Тип ингредиента</param>
		/// <param name="foodId">FoodId</param>
		public static bool Exists(int productType, int foodId)
		{
			bool result = false;
			// A true result means this call opened the connection and must dispose it; false means
			// an outer caller owns it and it stays open.
			bool disposeConnection = Classes.DBService.GetConnection();
			try
			{
				using (FoodIngredientCarDL foodIngredientCarDL = new FoodIngredientCarDL())
				{
					result = foodIngredientCarDL.Exists(productType, foodId);
				}
			}
			finally
			{
				// This step runs even if the data layer throws, so a connection opened here is
				// closed.
				if (disposeConnection)
				{
					Classes.DBService.DisposeConnection();
				}
			}
			return result;
		}

		/// <summary>
		/// Вставляет или обновляет запись 
		/// </summary>
		/// <param name="foodIngredientCar">Данные; если записи нет, то вставляется</param>
		public static void InsertOrUpdate(int productType, FoodIngredientCar foodIngredientCar)
		{
			bool disposeConnection = Classes.DBService.GetConnection();
			try
			{
				using (FoodIngredientCarDL foodIngredientCarDL = new FoodIngredientCarDL())
				{
					// Exists and the following write are separate calls, so another writer between
					// them can make Insert hit an existing card or Update touch zero rows.
					if (foodIngredientCarDL.Exists(productType, foodIngredientCar.FoodId))
					{
						foodIngredientCarDL.Update(productType, foodIngredientCar);
					}
					else
					{
						foodIngredientCarDL.Insert(productType, foodIngredientCar);
					}
				}
			}
			finally
			{
				if (disposeConnection)
				{
					Classes.DBService.DisposeConnection();
				}
			}
		}

		/// <summary>
		/// Вставляет запись FoodIngredientCar таблицу.
		/// </summary>
		/// <param name="foodIngredientCar">Данные для вставки</param>
		/// <returns>Id вставленной записи</returns>
		public static int Insert(int productType, FoodIngredientCar foodIngredientCar)
		{
			// Stays 0 only if Insert returns it; the data layer's value is passed through
			// unchanged.
			int index = 0;
			bool disposeConnection = Classes.DBService.GetConnection();
			try
			{
				using (FoodIngredientCarDL foodIngredientCarDL = new FoodIngredientCarDL())
				{
					index = foodIngredientCarDL.Insert(productType, foodIngredientCar);
				}
			}
			finally
			{
				if (disposeConnection)
				{
					Classes.DBService.DisposeConnection();
				}
			}
			return index;
		}

		/// <summary>
		/// Обновляет запись в таблице.
		/// </summary>
		/// <param name="foodIngredientCar">Данные для обновления</param>
		/// <returns>Количество обновленных записей</returns>
		public static int Update(int productType, FoodIngredientCar foodIngredientCar)
		{
			// Holds the number of rows updated; 0 means no card matched productType and FoodId.
			int index = 0;
			bool disposeConnection = Classes.DBService.GetConnection();
			try
			{
				using (FoodIngredientCarDL foodIngredientCarDL = new FoodIngredientCarDL())
				{
					index = foodIngredientCarDL.Update(productType, foodIngredientCar);
				}
			}
			finally
			{
				if (disposeConnection)
				{
					Classes.DBService.DisposeConnection();
				}
			}
			return index;
		}

		/// <summary>
		/// Удаляет запись из таблицы.
		/// </summary>
		/// <param name="productType">Тип карточки</param>
		public static int Delete(int productType, int foodId)
		{
			int index = 0;
			bool disposeConnection = Classes.DBService.GetConnection();
			try
			{
				using (FoodIngredientCarDL foodIngredientCarDL = new FoodIngredientCarDL())
				{
					index = foodIngredientCarDL.Delete(productType, foodId);
				}
			}
			finally
			{
				if (disposeConnection)
				{
					Classes.DBService.DisposeConnection();
				}
			}
			return index;
		}

		/// <summary>
		/// Пересчитывает калькуляционную карту на выбранный вес
		/// </summary>
		/// <param name="foodIngredientCar">Данные которые необходимо пересчитать(возможно локальный объект)</param>
		/// <param name="weight">Вес на который необходимо пересчитать</param>
		public static void CalculateByWeight(FoodIngredientCar foodIngredientCar, double weight)
		{
			// No connection is acquired here, so the card is recalculated in memory and nothing is
			// written to the database.
			using (FoodIngredientCarDL foodIngredientCarDL = new FoodIngredientCarDL())
			{
				foodIngredientCarDL.CalculateByWeight(foodIngredientCar, weight);
			}
		}

		/// <summary>
		/// Суммирует два объекта(изменяет первый объект)
		/// </summary>
		/// <param name="foodIngredientCar_1">Первый объект для слагаемого</param>
		/// <param name="foodIngredientCar_2">Второй объект для слагаемого</param>
		public static void Sum(FoodIngredientCar foodIngredientCar_1, FoodIngredientCar foodIngredientCar_2)
		{
			// Adds the second card's amounts onto the first, which is modified in place; the
			// second is only read.
			using (FoodIngredientCarDL foodIngredientCarDL = new FoodIngredientCarDL())
			{
				foodIngredientCarDL.Sum(foodIngredientCar_1, foodIngredientCar_2);
			}
		}
	}
}
