using DeleteRegst.Service.Classes;

namespace DeleteRegst
{
    class Program
  {
    static void Main(string[] args)
    {
      int softwaretype = 0;
      string car = "";
      string versionName = "V80";
      // An unrecognised or missing edition number keeps edition 0 with label V80.
      if (args.Length != 0)
      {
        if (args[0] == "0")
        {
          softwaretype = 0;
          versionName = "V80";
        }
        if (args[0] == "1")
        {
          softwaretype = 1;
          versionName = "V10";
        }
        if (args[0] == "2")
        {
          softwaretype = 2;
          versionName = "V80";
        }
        if (args[0] == "3")
        {
          softwaretype = 3;
          versionName = "V10";
        }
      }
      // A second argument replaces the edition's label, e.g. "1 V12" deletes
      // SOFTWARE\GallaNiaFoodMeisterV12.
      if (args.Length > 1)
      {
        versionName = args[1];
      }
      if (softwaretype == 0)
      {
        car = "Meister";
        Regst.DelteReg("SOFTWARE\\GallaNia" + versionName);
      }
      else if (softwaretype == 1)
      {
        car = "FoodMeister";
        Regst.DelteReg("SOFTWARE\\GallaNiaFoodMeister" + versionName);
      }
      if (softwaretype == 2)
      {
        car = "MeisterOnline";
        Regst.DelteReg("SOFTWARE\\GallaNiaOnline" + versionName);
      }
      else if (softwaretype == 3)
      {
        car = "FoodMeisterOnline";
        Regst.DelteReg("SOFTWARE\\GallaNiaFoodMeisterOnline" + versionName);
      }
      // car is set for editions 0-3, giving names like SOFTWARE\KdMeister. Results are ignored, so
      // a missing tree does not stop the rest.
      Regst.DelteReg("SOFTWARE\\Kd" + car);
      Regst.DelteReg("SOFTWARE\\Kdv" + car);
      Regst.DelteReg("SOFTWARE\\Kg" + car);
      Regst.DelteReg("SOFTWARE\\Ki" + car);
      Regst.DelteReg("SOFTWARE\\Kl" + car);
      Regst.DelteReg("SOFTWARE\\Kn" + car);
      Regst.DelteReg("SOFTWARE\\Knt" + car);
      Regst.DelteReg("SOFTWARE\\Ko" + car);
      Regst.DelteReg("SOFTWARE\\Kp" + car);
      Regst.DelteReg("SOFTWARE\\Ks" + car);
      Regst.DelteReg("SOFTWARE\\Ku" + car);
      Regst.DelteReg("SOFTWARE\\Kv" + car);
      // Only the online editions 2 and 3 have these three extra trees.
      if (softwaretype == 2 || softwaretype == 3)
      {
        Regst.DelteReg("SOFTWARE\\Ksc" + car);
        Regst.DelteReg("SOFTWARE\\Ktu" + car);
        Regst.DelteReg("SOFTWARE\\Kti" + car);
      }
    }
  }
}
