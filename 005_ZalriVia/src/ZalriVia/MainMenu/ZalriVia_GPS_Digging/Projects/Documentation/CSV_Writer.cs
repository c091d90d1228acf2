/*
 * Appends each given string as one line to an existing CSV file whose path is the argument plus
 * ".csv", and returns true only if the file already existed and no write threw.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Kof;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation
{
  static class CSV_Writer
  {
    internal static bool WriteToFile(string sCSVFileAddress, string[] CoordinatesToStore)
    {
      sCSVFileAddress += ".csv";
      if (System.IO.File.Exists(sCSVFileAddress))
      {
        try
        {
          using (System.IO.StreamWriter w = System.IO.File.AppendText(sCSVFileAddress))
          {
            for (int i = 0; i < CoordinatesToStore.Length; i++)
              w.WriteLine(CoordinatesToStore[i]);
            w.Flush();
          }
          return true;
        }
        catch { }
      }

      return false;
    }
  }
}
