/*
 * Reads position-system state and stored backup files through stored procedures on a SqlConnection
 * the caller supplies and must keep open; no method here opens or closes it. GetFileHistoryMachine
 * lists the stored backups of one file for one coordinator serial. Each FileInfoClass it returns
 * carries the ID and file name that GetByteArrayBackUpFile later sends back to fetch that backup's
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ClassDefinitions;

using System.Data.SqlClient;
using RentaDex;
using TimeDP = RentaDex.TimeDP;
using ZalriViaIOMethods;
using ProgressbarHelper = ZalriViaIOMethods.ProgressbarHelper;


namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
  public class PositionSystemOperations
    {
      /// <summary>
      /// When no row matches, returns a PositionSystemClass holding only the requested ID.
      /// Otherwise its fields come from the last row read.
      /// </summary>
      public static ClassDefinitions.PositionSystemClass GetPositionSystemFromID( Int64 positionSystemID, SqlConnection dPOfficeConnection)
        {
            ClassDefinitions.PositionSystemClass positionSystemClass = new PositionSystemClass();
            
            positionSystemClass.ID = positionSystemID;
            using (SqlCommand GetTopImageInfo = new SqlCommand("GetPositionSystemFromID", dPOfficeConnection))
            {
                GetTopImageInfo.CommandType = System.Data.CommandType.StoredProcedure;
                GetTopImageInfo.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = positionSystemID;
                using (SqlDataReader oReader = GetTopImageInfo.ExecuteReader())
                {
                    while (oReader.Read())
                    {
                        positionSystemClass.CurrentDeviceOnUnitName = oReader.GetString(0);
                        positionSystemClass.LastUnitID = oReader.GetInt64(1);
                        positionSystemClass.LastUserID = oReader.GetInt64(2);
                        positionSystemClass.TypeOfPositionSystem = (PositionSystemClass.TypeOfPositionSystemEnum)oReader.GetInt16(3);
                        positionSystemClass.LastUserName = oReader.GetString(4);
                        // The three timestamps are read from columns 7, 6 and 5 in that order. A
                        // NULL becomes new DateTime(), which is DateTime.MinValue, so callers see
                        // year 1 rather than a missing value.
                        if (!oReader.IsDBNull(7))
                        {
                            positionSystemClass.LastCommunicated = new RentaDex.TimeDP.DateTimeDP(oReader.GetDateTime(7));
                        }
                        else
                        {
                            positionSystemClass.LastCommunicated = new RentaDex.TimeDP.DateTimeDP(new DateTime());
                        }
                        if (!oReader.IsDBNull(6))
                        {
                            positionSystemClass.LastDocumentationChanged = new RentaDex.TimeDP.DateTimeDP(oReader.GetDateTime(6));
                        }
                        else
                        {
                            positionSystemClass.LastDocumentationChanged = new RentaDex.TimeDP.DateTimeDP(new DateTime());
                        }
                        if (!oReader.IsDBNull(5))
                        {
                            positionSystemClass.LastSyncedDocumentation = new RentaDex.TimeDP.DateTimeDP(oReader.GetDateTime(5));
                        }
                        else
                        {
                            positionSystemClass.LastSyncedDocumentation = new RentaDex.TimeDP.DateTimeDP(new DateTime());
                        }

                        // A non-NULL column 8 is taken to mean the whole GNSS block, columns 8 to
                        // 17, is present. When column 8 is NULL, none of those fields are set and
                        // they keep their PositionSystemClass defaults. Inside the block only
                        // column 17 is NULL-checked, so a NULL in columns 9 to 16 throws.
                        if (!oReader.IsDBNull(8))
                        {
                            positionSystemClass.LongitudeGNSS = oReader.GetDouble(8);
                            positionSystemClass.LatitudeGNSS = oReader.GetDouble(9);
                            positionSystemClass.EllipsoidalHeightGNSS = oReader.GetDouble(10);
                            
                            // The Version constructor needs text with at least major and minor
                            // parts, and malformed text throws.
                            positionSystemClass.SoftwareVersion = new Version(oReader.GetString(12));
                            positionSystemClass.GnssType = (PositionSystemClass.GNSSTypeEnum)oReader.GetByte(13);
                            positionSystemClass.FixType = (PositionSystemClass.FixTypeEnum)oReader.GetByte(11);
                            positionSystemClass.MovedSinceRestart = oReader.GetByte(14);
                            positionSystemClass.MovedThisDate = oReader.GetByte(15);
                            positionSystemClass.MovedLastSyncPeriod = oReader.GetByte(16);
                            if (!oReader.IsDBNull(17))
                            {
                                positionSystemClass.NumberOfMovedAddedToday = oReader.GetInt32(17);
                            }
                            else
                            {
                                // A NULL count is stored as 0, so callers cannot tell it apart
                                // from a real count of zero.
                                positionSystemClass.NumberOfMovedAddedToday = 0;
                            }
                          
                        }
                    }
                 }
            }
          


            return positionSystemClass;
        }
       
       /// <summary>
       /// FileName is copied from the argument rather than read from the row, so every result
       /// carries the name that was asked for. No rows give an empty array.
       /// </summary>
       public static  ClassDefinitions.FileInfoClass[] GetFileHistoryMachine(Int64 coordinatorSerial,string fileName, SqlConnection dPOfficeConnection)
       {
           List<ClassDefinitions.FileInfoClass> fileInfoList = new List<FileInfoClass>();
                  
               using (SqlCommand GetBackupFileSingleMachineComm = new SqlCommand("GetBackupFileSingleMachine", dPOfficeConnection))
               {
                   GetBackupFileSingleMachineComm.CommandType = System.Data.CommandType.StoredProcedure;
                   GetBackupFileSingleMachineComm.Parameters.Add("@VALCoordinatorSerialNumber", System.Data.SqlDbType.BigInt).Value = coordinatorSerial;
                   GetBackupFileSingleMachineComm.Parameters.Add("@VALFileName", System.Data.SqlDbType.NVarChar).Value = fileName;
                   using (SqlDataReader oReader = GetBackupFileSingleMachineComm.ExecuteReader())
                   {
                       while (oReader.Read())
                       {
                          ClassDefinitions.FileInfoClass fileInfo = new FileInfoClass();
                          fileInfo.ID = oReader.GetInt64(0);
                          fileInfo.TimeUpLoaded = new TimeDP.DateTimeDP(oReader.GetDateTime(1));
                          fileInfo.UserIDOfUploader = oReader.GetInt64(2);
                          fileInfo.FileName = fileName;
                          fileInfoList.Add(fileInfo);
                       }
                   }
               }
               return fileInfoList.ToArray();
       }

       /// <summary>
       /// Sends the backup ID and file name held in fileInfo and returns what
       /// SQLHelperMethods.ReadImageSQL reads from column 0. With no row, the empty array set at
       /// the start is returned. With several rows, the last one wins.
       /// </summary>
       public static byte[] GetByteArrayBackUpFile(ref ClassDefinitions.FileInfoClass fileInfo, SqlConnection dPOfficeConnection)
       {           
           byte[] fileContent = new byte[0];
               using (SqlCommand GetBackupFileSingleMachineComm = new SqlCommand("GetByteArrayBackUpFile", dPOfficeConnection))
               {
                   GetBackupFileSingleMachineComm.CommandType = System.Data.CommandType.StoredProcedure;
                   GetBackupFileSingleMachineComm.Parameters.Add("@VALBackUpID", System.Data.SqlDbType.BigInt).Value = fileInfo.ID;
                   GetBackupFileSingleMachineComm.Parameters.Add("@VALFileName", System.Data.SqlDbType.NVarChar).Value = fileInfo.FileName;
                   using (SqlDataReader oReader = GetBackupFileSingleMachineComm.ExecuteReader())
                   {
                       while (oReader.Read())
                       {
                           // A new ProgressWatcher is created here rather than taken from the
                           // caller.
                           fileContent = SQLHelperMethods.ReadImageSQL(oReader, 0, new ProgressbarHelper.ProgressWatcher(), 0);
                       }
                   }
               }
           return fileContent;
       }
    }
}
