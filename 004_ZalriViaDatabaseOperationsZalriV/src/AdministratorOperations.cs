/*
 * Reads and writes firmware releases, error logs, debug logs, software update packages, country
 * codes and log files held in a remote SQL Server database, always through stored procedures. Most
 * methods open their own connection from one shared connection string, but the debug-log and
 * country-code readers run on a connection the caller supplies. Rows are mapped by column
 * position, so each method depends on the column order its stored procedure returns. Firmware
 * upload writes a header row and then one row per file inside one transaction. The download
 * methods stream image columns through SQLHelperMethods.ReadImageSQL and write the bytes to local
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using ZalriVia.GnssPositioning;
using System.Diagnostics;
using RentaDex;
using ZalriViaIOMethods;
using ProgressbarHelper = ZalriViaIOMethods.ProgressbarHelper;
using System.Runtime.CompilerServices;
using ClassDefinitions;
using static ClassDefinitions.CommonStructs;
using System.Data;
using ForStartupAndZalriViaProgramUpdate;
using BribeNia;
using TimeDP = RentaDex.TimeDP;
using FileMethods = ZalriViaIOMethods.FileMethods;

namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    /// <summary>
    /// Stateless collection of static database calls; nothing is cached between calls, so each call
    /// sees the database as it is at that moment.
    /// </summary>
    public class AdministratorOperations
    {
        /// <summary>
        /// Returns every firmware release as an array, in the order the stored procedure yields
        /// rows, or an empty array when there are none.
        /// </summary>
        public static FirmwareClass[] GetAllFirmwares()
        {
            List<FirmwareClass> firmwares = new List<FirmwareClass>(); 
            
            using (SqlConnection getAllFirmwaresConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getAllFirmwaresCommand = new SqlCommand("GetAllFirmwares", getAllFirmwaresConnection))
                {
                    getAllFirmwaresCommand.CommandType = System.Data.CommandType.StoredProcedure;

                    getAllFirmwaresConnection.Open();
                    using (SqlDataReader getAllFirmwaresReader = getAllFirmwaresCommand.ExecuteReader())
                    {

                        while (getAllFirmwaresReader.Read())
                        {
                            FirmwareClass firmware = new FirmwareClass();
                            // Columns are read by position: 0 ID, 1 hardware model, 2 version, 3
                            // upload time, 4 importance; reordering the procedure's select list
                            // breaks this mapping.
                            firmware.ID = getAllFirmwaresReader.GetInt64(0);
                            // GetInt16 requires a smallint column, and the enum cast does not
                            // check that the number is a defined member, so an unknown model code
                            // passes through unchanged.
                            firmware.HardwareModel = (GnssRoverComponentId)getAllFirmwaresReader.GetInt16(1);
                            firmware.VersionNumber = getAllFirmwaresReader.GetString(2);
                            firmware.TimeUpLoaded = new TimeDP.DateTimeDP( getAllFirmwaresReader.GetDateTime(3));
                            firmware.Importance = (FirmwareClass.ImportanceEnum)getAllFirmwaresReader.GetInt16(4);
                            firmwares.Add(firmware);
                        }
                    }
                }
            }
            return firmwares.ToArray();
        }

        /// <summary>
        /// Stores a new firmware release and all its files so that either all of them are saved or
        /// none are: the header row and every file row share one transaction.
        /// </summary>
        public static void AddNewFirmwareUpgrade(GnssRoverComponentId hardwareModel, string versionNumber, FileStruct[] files, FirmwareClass.ImportanceEnum importance)
        {
            // Filled from the procedure's output parameter and used as the foreign key for every
            // file row.
            long firmwareNumber = 0;
            using (SqlConnection getCoordinatorTimeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand AddNewFirmwareUpgradeCommand = new SqlCommand("AddNewFirmwareUpgrade", getCoordinatorTimeConnection))
                {
                    AddNewFirmwareUpgradeCommand.CommandType = CommandType.StoredProcedure;
                    AddNewFirmwareUpgradeCommand.Parameters.Add("@VALHardwareModel", SqlDbType.SmallInt).Value = hardwareModel;
                    AddNewFirmwareUpgradeCommand.Parameters.Add("@VALVersionNumber", SqlDbType.NVarChar).Value = versionNumber;
                    AddNewFirmwareUpgradeCommand.Parameters.Add("@VALImportance", SqlDbType.SmallInt).Value = importance;
                    // Output parameter through which AddNewFirmwareUpgrade returns the new
                    // release's ID.
                    SqlParameter output = new SqlParameter("@VALFirmwareNumber", SqlDbType.BigInt);
                    output.Direction = ParameterDirection.Output;
                    AddNewFirmwareUpgradeCommand.Parameters.Add(output);

                    getCoordinatorTimeConnection.Open();
                    // The transaction starts after the connection opens and is attached to the
                    // command before the first execute; if anything throws before Commit,
                    // disposing the connection rolls back the header and any files already
                    // written.
                    SqlTransaction addNewFirmwareTransaction = getCoordinatorTimeConnection.BeginTransaction();
                    AddNewFirmwareUpgradeCommand.Transaction = addNewFirmwareTransaction;

                    AddNewFirmwareUpgradeCommand.ExecuteNonQuery();

                    // If the procedure leaves the output NULL, Value is DBNull and this cast
                    // throws InvalidCastException.
                    firmwareNumber = (long)output.Value;

                    // With an empty files array the loop is skipped and a release with no files is
                    // committed.
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Clearing is required because the header's parameters, including the
                        // output one, would otherwise be sent to AddNewFirmwareFile as well;
                        // CommandType and Transaction stay set on the reused command.
                        AddNewFirmwareUpgradeCommand.Parameters.Clear();
                        AddNewFirmwareUpgradeCommand.CommandText = "AddNewFirmwareFile";
                        AddNewFirmwareUpgradeCommand.Parameters.Add("@VALFirmwareID", SqlDbType.BigInt).Value = firmwareNumber;
                        AddNewFirmwareUpgradeCommand.Parameters.Add("@VALFileName", SqlDbType.NVarChar).Value = files[i].Name;
                        AddNewFirmwareUpgradeCommand.Parameters.Add("@VALNumberInInstallationSequence", SqlDbType.SmallInt).Value = files[i].NumberInSequence;
                        // Each file is read entirely into memory before it is sent, so a large
                        // firmware image costs its full size in RAM for this call.
                        AddNewFirmwareUpgradeCommand.Parameters.Add("@VALPhysicalFile", SqlDbType.Image).Value = FileMethods.ReadAllBytes(files[i].FullPath);                        
                        AddNewFirmwareUpgradeCommand.ExecuteNonQuery();
                    }
                    // Commit runs only after every file insert has succeeded.
                    addNewFirmwareTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Records that a rover was upgraded: one upgrade row for the serial number, then one
        /// version row for each entry in the dictionary.
        /// </summary>
        public static void FirmwareUpgraded(string roverSerialNumber, IDictionary<GnssRoverComponent, GnssRoverComponentInformation> gnssRoverInformation)
        {
            // ID of the upgrade row returned through the output parameter, used to link every
            // component version row.
            long firmwareUpgradedID = 0;
            using (SqlConnection getCoordinatorTimeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand FirmwareUpgradedCommand = new SqlCommand("FirmwareUpgraded", getCoordinatorTimeConnection))
                {
                    FirmwareUpgradedCommand.CommandType = CommandType.StoredProcedure;
                    FirmwareUpgradedCommand.Parameters.Add("@VALRoverSerialNumber", SqlDbType.NVarChar).Value = roverSerialNumber;
                    SqlParameter output = new SqlParameter("@VALFirmwareUpgradeID", SqlDbType.BigInt);
                    output.Direction = ParameterDirection.Output;
                    FirmwareUpgradedCommand.Parameters.Add(output);

                    getCoordinatorTimeConnection.Open();
                    // Unlike AddNewFirmwareUpgrade, no transaction is used here, so each
                    // ExecuteNonQuery commits on its own and a failure partway leaves the upgrade
                    // row with only some component rows.
                    FirmwareUpgradedCommand.ExecuteNonQuery();

                    firmwareUpgradedID = (long)output.Value;
                    // With an empty dictionary only the upgrade row is written.
                    foreach (GnssRoverComponent currentComponent in gnssRoverInformation.Keys)
                    {
                        FirmwareUpgradedCommand.Parameters.Clear();
                        FirmwareUpgradedCommand.CommandText = "AddComponentsVersionNumberOnUpdate";
                        FirmwareUpgradedCommand.Parameters.Add("@VALFirmwareUpdatedID", SqlDbType.BigInt).Value = firmwareUpgradedID;
                        FirmwareUpgradedCommand.Parameters.Add("@VALVersionNumber", SqlDbType.NVarChar).Value = gnssRoverInformation[currentComponent].CurrentFirmwareVersion;
                        // The component value stored comes from the dictionary value's
                        // ComponentId, not from the key.
                        FirmwareUpgradedCommand.Parameters.Add("@VAlComponent", SqlDbType.SmallInt).Value = (short)gnssRoverInformation[currentComponent].ComponentId;
                        FirmwareUpgradedCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Returns every stored error log; columns 0 to 4 must be non-null, while columns 5 to 8
        /// are optional.
        /// </summary>
        public static ErrorLogClass[] GetAllErrorLogs()
        {
            List<ErrorLogClass> errorLogs = new List<ErrorLogClass>();

            using (SqlConnection getAllErrorLogsConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getAllErrorLogsCommand = new SqlCommand("GetAllErrorLogs", getAllErrorLogsConnection))
                {

                    // CommandType is left at its default here, so the name is sent as command
                    // text.
                    getAllErrorLogsConnection.Open();
                    using (SqlDataReader getAllErrorLogsReader = getAllErrorLogsCommand.ExecuteReader())
                    {

                        while (getAllErrorLogsReader.Read())
                        {
                            ErrorLogClass errorLog = new ErrorLogClass();
                            // Positions: 0 coordinator serial (int), 1 version, 2 message, 3 stack
                            // trace, 4 upload time; GetString on a NULL in any of these throws.
                            errorLog.CoordinatorSerial = getAllErrorLogsReader.GetInt32(0);
                            errorLog.Version = getAllErrorLogsReader.GetString(1);
                            errorLog.Message = getAllErrorLogsReader.GetString(2);
                            errorLog.StackTrace = getAllErrorLogsReader.GetString(3);
                            errorLog.TimeUpLoaded = new TimeDP.DateTimeDP( getAllErrorLogsReader.GetDateTime(4));

                            // Optional columns are checked with IsDBNull first, so a NULL leaves
                            // the field at its default instead of throwing.
                            if (!getAllErrorLogsReader.IsDBNull(5)) 
                            { 
                                errorLog.Type = getAllErrorLogsReader.GetString(5);
                            }
                            if (!getAllErrorLogsReader.IsDBNull(6))
                            {
                                errorLog.InnerExceptionMessage = getAllErrorLogsReader.GetString(6);
                            }
                            if (!getAllErrorLogsReader.IsDBNull(7))
                            {
                                errorLog.InnerExceptionStackTrace = getAllErrorLogsReader.GetString(7);
                            }
                            if (!getAllErrorLogsReader.IsDBNull(8))
                            {
                                errorLog.InnerExceptionType = getAllErrorLogsReader.GetString(8);
                            }

                            errorLogs.Add(errorLog);
                        }
                    }
                }
            }
            return errorLogs.ToArray();
        }

        /// <summary>
        /// Like GetAllFirmwares, but filtered by hardware model on the server; the result set omits
        /// the model column, so the positions shift down by one.
        /// </summary>
        public static FirmwareClass[] GetAllFirmwaresForModel(GnssRoverComponentId hardwareModel)
        {
            List<FirmwareClass> firmwares = new List<FirmwareClass>();

            using (SqlConnection getAllFirmwaresConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getAllFirmwaresCommand = new SqlCommand("GetAllFirmwaresForModel", getAllFirmwaresConnection))
                {
                    getAllFirmwaresCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    getAllFirmwaresCommand.Parameters.Add("@VALHardwareModel", SqlDbType.SmallInt).Value = hardwareModel;
                    getAllFirmwaresConnection.Open();
                    using (SqlDataReader getAllFirmwaresReader = getAllFirmwaresCommand.ExecuteReader())
                    {

                        while (getAllFirmwaresReader.Read())
                        {
                            FirmwareClass firmware = new FirmwareClass();
                            firmware.ID = getAllFirmwaresReader.GetInt64(0);
                            firmware.VersionNumber = getAllFirmwaresReader.GetString(1);
                            firmware.TimeUpLoaded = new TimeDP.DateTimeDP( getAllFirmwaresReader.GetDateTime(2));
                            firmware.Importance = (FirmwareClass.ImportanceEnum)getAllFirmwaresReader.GetInt16(3);
                            // The model is copied from the argument because the result set does
                            // not contain it.
                            firmware.HardwareModel = hardwareModel;
                            firmwares.Add(firmware);
                        }
                    }
                }
            }
            return firmwares.ToArray();
        }

        /// <summary>
        /// Downloads every file of one firmware release, writes each to its local firmware update
        /// path and returns the name, install order and local path of each file.
        /// </summary>
        public static FileStruct[] GetFirmwareFiles(FirmwareClass firmware, ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            List<FileStruct> firmwareUpdatePaths = new List<FileStruct>();

            using (SqlConnection getFirmwareFilesConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getFirmwareFilesCommand = new SqlCommand("GetFirmwareFilesTwo", getFirmwareFilesConnection))
                {
                    getFirmwareFilesCommand.CommandType = System.Data.CommandType.StoredProcedure;

                    // Image columns can be large, so this command uses the longer timeout meant
                    // for reading images.
                    getFirmwareFilesCommand.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;


                    getFirmwareFilesCommand.Parameters.Add("@VALFirmwareID", SqlDbType.BigInt).Value = firmware.ID;
                    getFirmwareFilesConnection.Open();
                    // SequentialAccess streams the row instead of buffering it, which requires
                    // columns to be read in ascending order: name (0), sequence number (1), then
                    // the image (2) last.
                    using (SqlDataReader getFirmwareFilesReader = getFirmwareFilesCommand.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // One-based row number passed to ReadImageSQL together with the progress
                        // watcher.
                        int counter = 0;

                        while (getFirmwareFilesReader.Read())
                        {
                            counter++;
                            FileStruct currentFirmwareUpdatePath = new FileStruct();
                            currentFirmwareUpdatePath.Name = getFirmwareFilesReader.GetString(0);
                            currentFirmwareUpdatePath.NumberInSequence = getFirmwareFilesReader.GetInt16(1);
                            // The local path is built from the model's enum name and the file
                            // name, so two files with the same name for the same model map to the
                            // same path.
                            currentFirmwareUpdatePath.FullPath = PathsZalriViaMachineControl.FirmwareUpdatePath(firmware.HardwareModel.ToString(), currentFirmwareUpdatePath.Name);
                            // The file on disk is written before the entry is added, so a failure
                            // while writing leaves earlier files on disk and returns nothing.
                            FileMethods.WriteAllBytes(currentFirmwareUpdatePath.FullPath, SQLHelperMethods.ReadImageSQL(getFirmwareFilesReader, 2, progressWatcher, counter));
                            firmwareUpdatePaths.Add(currentFirmwareUpdatePath);
                        }
                    }
                }
            }
            return firmwareUpdatePaths.ToArray();
        }

        /// <summary>
        /// Uploads a single debug log file for a machine; the byte array is sent as an image
        /// parameter in one call.
        /// </summary>
        public static void AddDebugLog(int machineID, string fileName, byte[] physicalFile)
        {
            using (SqlConnection AddDebugLogConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand AddDebugLogCommand = new SqlCommand("AddDebugLog", AddDebugLogConnection))
                {
                    AddDebugLogCommand.CommandType = CommandType.StoredProcedure;
                    AddDebugLogCommand.Parameters.Add("@VALMachineID", SqlDbType.Int).Value = machineID;
                    AddDebugLogCommand.Parameters.Add("@VALFileName", SqlDbType.NVarChar).Value = fileName;
                    AddDebugLogCommand.Parameters.Add("@VALPhysicalFile", SqlDbType.Image).Value = physicalFile;
                    AddDebugLogConnection.Open();

                    AddDebugLogCommand.ExecuteNonQuery();
                   
                }
            }
        }

        /// <summary>
        /// Reads all debug logs on an already opened connection that the caller supplies and keeps
        /// ownership of; the connection is neither opened nor closed here.
        /// </summary>
        public static DebugLogStruct[] GetDebugLogs(ProgressbarHelper.ProgressWatcher progressWatcher, SqlConnection dPOfficeConnection)
        {
            List<DebugLogStruct> result = new List<DebugLogStruct>();

            using (SqlCommand GetDebugLogsCommand = new SqlCommand("GetDebugLogs", dPOfficeConnection))
            {
                GetDebugLogsCommand.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;

                // Mark the Command as a Stored Procedure
                GetDebugLogsCommand.CommandType = System.Data.CommandType.StoredProcedure;

                // Execute the command
                using (SqlDataReader GetDebugLogsReader = GetDebugLogsCommand.ExecuteReader())
                {
                    // One-based row number passed to ReadImageSQL for progress reporting.
                    int counter = 0;
                    while (GetDebugLogsReader.Read())
                    {
                        counter++;
                        DebugLogStruct debugLogMessage = new DebugLogStruct();

                        // Positions: 0 machine ID (int), 1 upload time, 2 file name, 3 file
                        // content as an image.
                        debugLogMessage.MachineID = GetDebugLogsReader.GetInt32(0);
                        debugLogMessage.TimeUpLoaded = new TimeDP.DateTimeDP( GetDebugLogsReader.GetDateTime(1));
                        debugLogMessage.FileName = GetDebugLogsReader.GetString(2);

                        byte[] textInBytes = SQLHelperMethods.ReadImageSQL(GetDebugLogsReader, 3, progressWatcher, counter);
                        // The stored bytes are decoded as UTF-8 text; invalid sequences become
                        // replacement characters rather than throwing.
                        debugLogMessage.Message = System.Text.Encoding.UTF8.GetString(textInBytes, 0, textInBytes.Length);

                        result.Add(debugLogMessage);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Reads harvester debug logs on the caller's open connection; here the message is a plain
        /// text column, so no image reading or progress reporting takes place.
        /// </summary>
        public static DebugLogStruct[] GetDebugLogsHarvester(ProgressbarHelper.ProgressWatcher progressWatcher, SqlConnection dPOfficeConnection)
        {
            List<DebugLogStruct> result = new List<DebugLogStruct>();

            using (SqlCommand GetDebugLogsCommand = new SqlCommand("GetDebugLogsHarvester", dPOfficeConnection))
            {
                GetDebugLogsCommand.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;

                // Mark the Command as a Stored Procedure
                GetDebugLogsCommand.CommandType = System.Data.CommandType.StoredProcedure;

                // Execute the command
                using (SqlDataReader GetDebugLogsReader = GetDebugLogsCommand.ExecuteReader())
                {
                    while (GetDebugLogsReader.Read())
                    {
                        DebugLogStruct debugLogMessage = new DebugLogStruct();

                        // Unlike GetDebugLogs, this result set starts with a bigint row ID and
                        // holds the machine ID as bigint too.
                        debugLogMessage.ID = GetDebugLogsReader.GetInt64(0);

                        // Convert.ToInt32 throws OverflowException for a machine ID outside the
                        // int range, such as 3000000000.
                        debugLogMessage.MachineID = System.Convert.ToInt32(GetDebugLogsReader.GetInt64(1));
                        debugLogMessage.Message = GetDebugLogsReader.GetString(2);
                        debugLogMessage.TimeUpLoaded = new TimeDP.DateTimeDP( GetDebugLogsReader.GetDateTime(3));

                        // This result set carries no file name, so an empty string is stored in
                        // its place.
                        debugLogMessage.FileName = String.Empty;

                        result.Add(debugLogMessage);
                    }
                }
            }
            return result.ToArray();


        }

        /// <summary>
        /// Downloads the update package for a software update and machine, choosing the stored
        /// procedure by platform and writing each returned image to the fixed update zip path.
        /// </summary>
        public static FileStruct[] GetZalriViaSoftwareUpdateFiles(long softwareUpdateID, int machineID, ProgressbarHelper.ProgressWatcher progressWatcher, bool regularWindows)
        {
            List<FileStruct> firmwarePaths = new List<FileStruct>();

            // regularWindows true selects the regular Windows procedure; false selects the Windows
            // CE one.
            string commandToUse = "GetZalriViaOfficeMachineUpdateRegularWindows";

            if (!regularWindows)
            {
                commandToUse = "GetZalriViaOfficeMachineUpdateWindowsCENew";
            }
            
            using (SqlConnection getSoftwareUpdateFilesConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getSoftwareUpdateFilesCommand = new SqlCommand(commandToUse, getSoftwareUpdateFilesConnection))
                {
                    getSoftwareUpdateFilesCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    getSoftwareUpdateFilesCommand.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;

                    getSoftwareUpdateFilesCommand.Parameters.Add("@ValID", System.Data.SqlDbType.BigInt).Value = softwareUpdateID;

                    getSoftwareUpdateFilesCommand.Parameters.Add("@VALMachineID", System.Data.SqlDbType.Int).Value = machineID;

                    getSoftwareUpdateFilesConnection.Open();
                    // SequentialAccess streams the image column; only column 0 is read, so the
                    // ordering rule is satisfied.
                    using (SqlDataReader getSoftwareUpdateFilesReader = getSoftwareUpdateFilesCommand.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        int counter = 0;

                        while (getSoftwareUpdateFilesReader.Read())
                        {
                            counter++;
                            FileStruct firmwarePath = new FileStruct();
                            firmwarePath.Name = String.Empty;
                            // Every row is written to the same zip path, so after several rows the
                            // file holds the last row's bytes while the array has one entry per
                            // row.
                            firmwarePath.FullPath = PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath;
                            FileMethods.WriteAllBytes(firmwarePath.FullPath, SQLHelperMethods.ReadImageSQL(getSoftwareUpdateFilesReader, 0, progressWatcher, counter));
                            firmwarePaths.Add(firmwarePath);
                        }
                    }
                }
            }
            return firmwarePaths.ToArray();
        }

        /// <summary>
        /// Returns the country code column of each row on the caller's open connection; the
        /// connection is not opened or disposed here, and GetString throws if a row holds NULL.
        /// </summary>
        public static string[] GetAllCountryCodesListedInCompanies(SqlConnection dPOfficeConnection)
        {
            List<string> countryCodes = new List<string>();

            using (SqlCommand GetAllCountryCodesListedInCompaniesCommand = new SqlCommand("GetAllCountryCodesListedInCompanies", dPOfficeConnection))
            {
                // Mark the Command as a Stored Procedure
                GetAllCountryCodesListedInCompaniesCommand.CommandType = System.Data.CommandType.StoredProcedure;

                // Execute the command
                using (SqlDataReader GetAllCountryCodesListedInCompaniesCommandReader = GetAllCountryCodesListedInCompaniesCommand.ExecuteReader())
                {

                    while (GetAllCountryCodesListedInCompaniesCommandReader.Read())
                    {
                        countryCodes.Add(GetAllCountryCodesListedInCompaniesCommandReader.GetString(0));
                    }
                }
            }
          
           
            return countryCodes.ToArray();

            
        }

        /// <summary>
        /// Reads every Cyrerex log row with its binary content into memory, opening its own
        /// connection and creating its own progress watcher.
        /// </summary>
        public static FileInfoClass[] GetAllCyrerexLogs()
        {
            List<FileInfoClass> cyrerexLogs = new List<FileInfoClass>();

            using (SqlConnection getAllCyrerexLogsConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getAllCyrerexLogsCommand = new SqlCommand("GetCyrerexLogs", getAllCyrerexLogsConnection))
                {
                    getAllCyrerexLogsCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    getAllCyrerexLogsConnection.Open();

                    using (SqlDataReader getAllCyrerexLogsReader = getAllCyrerexLogsCommand.ExecuteReader())
                    {
                        // The counter is passed to ReadImageSQL as the row number; the watcher is
                        // local, so no caller observes its progress.
                        int counter = 0;
                        ProgressbarHelper.ProgressWatcher progressWatcher = new ProgressbarHelper.ProgressWatcher();
                        while (getAllCyrerexLogsReader.Read())
                        {
                            FileInfoClass envelope = new FileInfoClass();
                            envelope.ID = getAllCyrerexLogsReader.GetInt64(0);
                            // Column 2 is read before column 1; this works only because the reader
                            // is not opened with SequentialAccess, which would forbid going back
                            // to an earlier column.
                            envelope.UserIDOfUploader = getAllCyrerexLogsReader.GetInt64(2);
                            envelope.TimeUpLoaded = new TimeDP.DateTimeDP( getAllCyrerexLogsReader.GetDateTime(1));
                            // The whole image column is held in the returned object, so memory use
                            // grows with the total size of all logs.
                            envelope.ByteArray = SQLHelperMethods.ReadImageSQL(getAllCyrerexLogsReader, 3, progressWatcher,counter);

                            cyrerexLogs.Add(envelope);
                        }
                    }
                }
            }
            return cyrerexLogs.ToArray();
        }
    }
}
