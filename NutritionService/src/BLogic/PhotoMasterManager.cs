/*
 * Stores photo entries and reads photo bytes through PhotoMasterDL. Each call sits inside the
 * GetConnection/DisposeConnection bracket, and disposal happens only when GetConnection returned
 * true. Save returns the data layer's integer id, and GetPhotoData returns the data layer's byte
 * array for a given id.
 */
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
     /// <summary>
     /// PhotoMaster Manager
     /// </summary>
    public class PhotoMasterManager
    {
        public static int Save(int Kbn, string imageFileName ,string FileName)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();
            int photoId = 0;
            using (PhotoMasterDL PhotoMasterDLInstance = new PhotoMasterDL())
            {
                // Kbn, imageFileName and FileName go to the data layer unchanged; photoId stays 0
                // only if the data layer returns 0.
                photoId = PhotoMasterDLInstance.Save(Kbn, imageFileName, FileName);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return photoId;
        }

        public static byte[] GetPhotoData(int PhotoId)
        {
            byte[] photoData;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (PhotoMasterDL PhotoMasterDLInstance = new PhotoMasterDL())
            {
                // The byte array comes straight from the data layer and is returned as is.
                photoData = PhotoMasterDLInstance.GetPhotoData(PhotoId);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return photoData;
        }
    }
}
