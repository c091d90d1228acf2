/*
 * Lists the stored manuals, uploads new ones and writes chosen manuals out to a folder.
 * GetAllManuals supplies the ManualClass entries that ExportManuals takes, and ExportManuals uses
 * only their IDs to fetch each file's name, extension and contents. Before anything is written,
 * GetManualFileName checks that the file name from the database is a single plain name.
 * StoreManual reads a local file into memory and uploads it along with the manual's details, and
 * CanUserAddManual allows this only for the user with ID 1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;
using System.Data.SqlClient;
using System.IO;
using ZalriVia.Common.Utilities;
using System.Data;

namespace ZalriVia.Data.RemoteStorage
{
  public static class ManualOperations
  {
    /// <summary>
    /// Uses one connection for all manuals and one command per manual. If a name fails the check,
    /// the exception stops the export, and files already written stay in the folder.
    /// </summary>
    public static void ExportManuals(string folderPath, ManualClass[] manualClass, ProgressWatcher progressWatcher)
    {
      using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
      {
        dPOfficeConnection.Open();
        for (int manualCounter = 0; manualCounter < manualClass.Length; manualCounter++)
        {
          using (SqlCommand exportManual = new SqlCommand("GetManualFileFromID", dPOfficeConnection))
          {
            exportManual.CommandType = CommandType.StoredProcedure;
            exportManual.Parameters.Add("@ValManualID", SqlDbType.BigInt).Value = manualClass[manualCounter].ID;

            // SequentialAccess requires columns to be read in increasing order, which is why name
            // and extension (0, 1) are read before the contents in column 2.
            using (SqlDataReader manualsReader = exportManual.ExecuteReader(CommandBehavior.SequentialAccess))
            {
              // The counter starts again at 0 for each manual and goes up once per row, so with
              // one row per manual ReadImageSQL always receives 1.
              int manualID = 0;
              while (manualsReader.Read())
              {
                manualID++;
                string manualFileName = GetManualFileName(manualsReader.GetString(0), manualsReader.GetString(1));
                // The path is joined with a backslash, so folderPath should not end in one;
                // GetManualFileName has already made sure the name cannot leave the folder.
                ZalriVia.Common.Utilities.File.WriteToFile(folderPath + "\\" + manualFileName, SQLHelperMethods.ReadImageSQL(manualsReader, 2, progressWatcher, manualID));
              }
            }
          }
        }
      }
    }

    private static string GetManualFileName(string fileName, string fileExtension)
    {
      string manualFileName = fileName + fileExtension;
      // The name is rejected if it is empty, "." or "..", or if it contains a directory part. For
      // example, "Guide" + ".pdf" passes, but "..\x" + ".pdf" fails, because GetFileName returns
      // only "x.pdf".
      if (manualFileName.Length == 0 || manualFileName == "." || manualFileName == ".." || manualFileName != System.IO.Path.GetFileName(manualFileName))
      {
        throw new InvalidDataException("Invalid manual file name: " + manualFileName);
      }
      return manualFileName;
    }

    public static ManualClass[] GetAllManuals()
    {
      List<ManualClass> alTemp = new List<ManualClass>();
      using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
      {
        dPOfficeConnection.Open();
        using (SqlCommand loadManuals = new SqlCommand("GetAllManuals", dPOfficeConnection))
        {
          loadManuals.CommandType = CommandType.StoredProcedure;
          using (SqlDataReader manualsReader = loadManuals.ExecuteReader())
          {
            while (manualsReader.Read())
            {
              ManualClass manual = new ManualClass();
              manual.ID = manualsReader.GetInt64(0);
              manual.FileName = manualsReader.GetString(1);
              manual.FileType = manualsReader.GetString(2);
              manual.CultureName = manualsReader.GetString(3);
              manual.ManualType = (ZalriVia.Business.Entities.ManualClass.TypeOfManual)manualsReader.GetInt16(4);
              // Column 5 is widened to int before the enum cast, while column 4 is cast straight
              // from short. Both columns must be smallint for GetInt16 to work.
              manual.ZalriViaProductType = (ZalriVia.Business.Entities.ManualClass.ProductType)(int)manualsReader.GetInt16(5);
              manual.UserIDOfUploader = manualsReader.GetInt64(6);
              manual.TimeUpLoaded = manualsReader.GetDateTime(7);
              alTemp.Add(manual);
            }
          }
        }
      }
      return alTemp.ToArray();
    }

    /// <summary>
    /// Returns true only for the user with ID 1; every other user, including ID 0, gets false.
    /// </summary>
    public static bool CanUserAddManual(UserClass userClass)
    {
      if (userClass.ID == 1)
      {
        return true;
      }
      return false;
    }

    public static void StoreManual(ManualClass manualClass, string filePath)
    {
      using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
      {
        dPOfficeConnection.Open();
        using (SqlCommand storeManual = new SqlCommand("StoreManual", dPOfficeConnection))
        {
          storeManual.CommandType = CommandType.StoredProcedure;
          storeManual.Parameters.Add("@VALFileName", SqlDbType.NVarChar).Value = manualClass.FileName;
          storeManual.Parameters.Add("@VALFileExtension", SqlDbType.NVarChar).Value = manualClass.FileType;
          storeManual.Parameters.Add("@VALCultureName", SqlDbType.NVarChar).Value = manualClass.CultureName;
          // The enum values are given to SmallInt parameters, so their underlying numbers must fit
          // in 16 bits.
          storeManual.Parameters.Add("@VALManualType", SqlDbType.SmallInt).Value = manualClass.ManualType;
          storeManual.Parameters.Add("@VALZalriViaProductType", SqlDbType.SmallInt).Value = manualClass.ZalriViaProductType;
          storeManual.Parameters.Add("@VALUserIDOfUploader", SqlDbType.BigInt).Value = manualClass.UserIDOfUploader;
          // The whole file is read into memory before the call, and a missing file throws before
          // anything is sent.
          storeManual.Parameters.Add("@VALPhyscialFile", SqlDbType.Image).Value = System.IO.File.ReadAllBytes(filePath);
          storeManual.ExecuteNonQuery();
        }
      }
    }
  }
}
