using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Common.Utilities.Files;
using ZalriVia.GnssPositioning;

namespace ZalriVia.Data.RemoteStorage
{
    /// <summary>
    /// The office's firmware and debug-log operations that the main program calls on these types
    /// (Firmware, FileMetaData, ProgressWatcher): the same stored procedures as the
    /// ZalriVia.DatabaseOperationsZalriViaCloud copy of this class, which works on ClassDefinitions'
    /// FirmwareClass and FileStruct.
    /// </summary>
    public static class AdministratorOperations
    {
        /// <summary>
        /// The firmware versions the office holds for one receiver component.
        /// </summary>
        public static Firmware[] GetAllFirmwaresForModel(GnssRoverComponentId hardwareModel)
        {
            var firmwares = new List<Firmware>();
            using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            using (var command = new SqlCommand("GetAllFirmwaresForModel", connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALHardwareModel", SqlDbType.SmallInt).Value = hardwareModel;
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The procedure returns no model column: the requested model is given to each row.
                        firmwares.Add(new Firmware
                        {
                            ID = reader.GetInt64(0),
                            VersionNumber = reader.GetString(1),
                            TimeUploaded = reader.GetDateTime(2),
                            Importance = reader.GetInt16(3),
                            HardwareModel = (short)hardwareModel
                        });
                    }
                }
            }
            return firmwares.ToArray();
        }

        /// <summary>
        /// Writes the files of one firmware into the firmware folder of its model and returns them.
        /// </summary>
        public static FileMetaData[] GetFirmwareFiles(Firmware firmware, ProgressWatcher progressWatcher)
        {
            var files = new List<FileMetaData>();
            using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            using (var command = new SqlCommand("GetFirmwareFilesTwo", connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;
                command.Parameters.Add("@VALFirmwareID", SqlDbType.BigInt).Value = firmware.ID;
                connection.Open();
                // Sequential access: name (0) and number (1) are read before the file (2).
                using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    int counter = 0;
                    while (reader.Read())
                    {
                        counter++;
                        var file = new FileMetaData { Name = reader.GetString(0), NumberInSequence = reader.GetInt16(1) };
                        file.FullPath = FilePaths.FirmwareUpdatePath(((GnssRoverComponentId)firmware.HardwareModel).ToString(), file.Name);
                        Common.Utilities.File.WriteToFile(file.FullPath, SQLHelperMethods.ReadImageSQL(reader, 2, progressWatcher, counter));
                        files.Add(file);
                    }
                }
            }
            return files.ToArray();
        }

        /// <summary>
        /// Stores one debug log file for a machine.
        /// </summary>
        public static void AddDebugLog(int machineID, string fileName, byte[] physicalFile)
        {
            using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            using (var command = new SqlCommand("AddDebugLog", connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALMachineID", SqlDbType.Int).Value = machineID;
                command.Parameters.Add("@VALFileName", SqlDbType.NVarChar).Value = fileName;
                command.Parameters.Add("@VALPhysicalFile", SqlDbType.Image).Value = physicalFile;
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
