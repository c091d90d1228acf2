/*
 * Reads and writes backup and kit records in the office SQL Server database through stored
 * procedures. Each method opens its own connection, except TakeBackup, which runs on a connection
 * the caller supplies. Backup retrieval streams each file's binary column with sequential access
 * and passes it to SQLHelperMethods.ReadImageSQL along with a progress watcher; ExportBackup then
 * writes the returned name and content arrays, which share indexes, to a folder. The listing
 * methods map each result row column by column into BackupStruct or KitStruct values, so their
 * column positions must match the procedures' result sets. TakeBackup chains several procedures,
 * feeding each output ID into the next call.
 */
using System;
using ClassDefinitions;
using static ClassDefinitions.CommonStructs;
using ZalriViaIOMethods;
using ProgressbarHelper = ZalriViaIOMethods.ProgressbarHelper;
using RentaDex;
using RentaDex.TimeDP;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;

namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
   public class BackupOperations {
        /// <summary>
        /// Fetches every file of one backup through GetBackup, then writes name i with content i.
        /// The folder and name are joined with a backslash, so folder "C:\out" and name "a.dat"
        /// give "C:\out\a.dat".
        /// </summary>
        public static void ExportBackup(string folderPath, long backUpID,
            ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher) {
            string[] fileNames;
            byte[][] fileBytes = GetBackup(backUpID, out fileNames, progressWatcher);
            for (int i = 0; i < fileNames.Length; i++) {
                string szFilePath = folderPath + @"\" + fileNames[i];
                FileMethods.WriteAllBytes(szFilePath, fileBytes[i]);
            }
        }

        /// <summary>
        /// Returns the contents of one backup's files and, through fileNames, their names. Both
        /// arrays follow the row order of the GetBackup procedure, so index i in one matches index
        /// i in the other. An ID with no rows yields two empty arrays.
        /// </summary>
        public static byte[][] GetBackup(long backUPID, out string[] fileNames,
            ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher) {
            List<string> tempFileNames = new List<string>();
            List<byte[]> backUp = new List<byte[]>();

            using (SqlConnection localDatabaseConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"GetBackup", localDatabaseConnection)) {
                    // Binary columns can be large, so the timeout for image reads replaces the
                    // default.
                    command.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALBackupID", SqlDbType.BigInt).Value = backUPID;
                    localDatabaseConnection.Open();
                    // SequentialAccess streams each row instead of buffering it whole, so columns
                    // must be read in ascending order. The name in column 0 has to be read before
                    // ReadImageSQL reads the bytes in column 1, and swapping the two reads would
                    // fail.
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        // number is a 1-based row count passed to ReadImageSQL with the watcher;
                        // the third file read gets 3.
                        int number = 0;
                        while (reader.Read()) {
                            number++;
                            tempFileNames.Add(reader.GetString(0));
                            backUp.Add(SQLHelperMethods.ReadImageSQL(reader, 1, progressWatcher, number));
                        }
                    }
                }
                localDatabaseConnection.Close();
            }
            fileNames = tempFileNames.ToArray();
            return backUp.ToArray();
        }

        /// <summary>
        /// Lists the backups a company may see, through the
        /// GetAllBackupsWhereCompanyHaveAccessRights2 procedure. Each row must carry ten columns in
        /// this order: ID, coordinator serial, company ID, kit ID, time taken, file count, company
        /// name, official flag, uploader user ID and uploader name. Only the official flag may be
        /// NULL, since the other nine are read with typed getters that throw on NULL.
        /// </summary>
        public static BackupStruct[] GetAllBackupsWhereCompanyHaveAccessRights(long companyID) {
            List<BackupStruct> allBackupsForCompany = new List<BackupStruct>();

            using (SqlConnection localDatabaseConnection =
                    new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command =
                        new SqlCommand(@"GetAllBackupsWhereCompanyHaveAccessRights2",
                            localDatabaseConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    localDatabaseConnection.Open();
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            BackupStruct backup = new BackupStruct();
                            backup.ID = reader.GetInt64(0);
                            backup.CoordinatorSerialNumber = reader.GetInt64(1);
                            backup.CompanyID = reader.GetInt64(2);
                            backup.KitID = reader.GetInt64(3);
                            backup.BackupTaken = new DateTimeDP(reader.GetDateTime(4));
                            // The file count arrives as a 32-bit integer and is narrowed to short
                            // to fit the struct field.
                            backup.NumberOfFiles = (short)reader.GetInt32(5);
                            backup.CompanyName = reader.GetString(6);
                            // A NULL official flag is read as not official, so backups stored
                            // without the flag still load.
                            if (reader.IsDBNull(7)) {
                                backup.OfficialBackup = false;
                            }
                            else {
                                backup.OfficialBackup = reader.GetBoolean(7);
                            }
                            backup.UserIDUploader = reader.GetInt64(8);
                            backup.UserNameUploader = reader.GetString(9);

                            allBackupsForCompany.Add(backup);
                        }
                    }
                }
            }
            return allBackupsForCompany.ToArray();
        }
        /// <summary>
        /// Maps kits visible to a company through the access-rights procedure. The result columns
        /// are ID, coordinator serial, company ID, comments and company name, and none may be NULL
        /// because each is read with a typed getter.
        /// </summary>
        public static KitStruct[] GetAllKitsWhereCompanyHaveAccessRights(long companyID) {
            List<KitStruct> allBackupsForCompany = new List<KitStruct>();

            using (SqlConnection localDatabaseConnection =
                    new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command =  new SqlCommand(@"GetAllKitsWhereCompanyHaveAccessRights",
                            localDatabaseConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    localDatabaseConnection.Open();
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            KitStruct kitStruct = new KitStruct();
                            kitStruct.ID = reader.GetInt64(0);
                            kitStruct.CoordinatorSerialNumber = reader.GetInt64(1);
                            kitStruct.CompanyID = reader.GetInt64(2);
                            kitStruct.Comments = reader.GetString(3);
                            kitStruct.CompanyName = reader.GetString(4);
                            allBackupsForCompany.Add(kitStruct);
                        }
                    }
                }
            }
            return allBackupsForCompany.ToArray();
        }
        /// <summary>
        /// Differs from the access-rights variant only in the procedure it calls, so a change to
        /// the column mapping must be made in both methods.
        /// </summary>
        public static KitStruct[] GetAllKitsForCompany(long companyID) {
            List<KitStruct> allBackupsForCompany = new List<KitStruct>();

            using (SqlConnection localDatabaseConnection =
                    new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"GetAllKitsForCompany",
                            localDatabaseConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    localDatabaseConnection.Open();
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            KitStruct kitStruct = new KitStruct();
                            kitStruct.ID = reader.GetInt64(0);
                            kitStruct.CoordinatorSerialNumber = reader.GetInt64(1);
                            kitStruct.CompanyID = reader.GetInt64(2);
                            kitStruct.Comments = reader.GetString(3);
                            kitStruct.CompanyName = reader.GetString(4);
                            allBackupsForCompany.Add(kitStruct);
                        }
                    }
                }
            }
            return allBackupsForCompany.ToArray();
        }
        /// <summary>
        /// Uses the same ten-column BackupStruct mapping and NULL handling as the other backup
        /// listings, with the rows chosen by the GetAllBackupsForCompany procedure.
        /// </summary>
        public static BackupStruct[] GetAllBackupsForCompany(long companyID) {
            List<BackupStruct> allBackupsForCompany = new List<BackupStruct>();

            using (SqlConnection localDatabaseConnection = new SqlConnection(
                     RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"GetAllBackupsForCompany",
                            localDatabaseConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    localDatabaseConnection.Open();
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            BackupStruct backup = new BackupStruct();
                            backup.ID = reader.GetInt64(0);
                            backup.CoordinatorSerialNumber = reader.GetInt64(1);
                            backup.CompanyID = reader.GetInt64(2);
                            backup.KitID =  reader.GetInt64(3);
                            backup.BackupTaken = new DateTimeDP(reader.GetDateTime(4));
                            backup.NumberOfFiles = (short)reader.GetInt32(5);
                            backup.CompanyName = reader.GetString(6);
                            if (reader.IsDBNull(7)) {
                                backup.OfficialBackup = false;
                            }
                            else {
                                backup.OfficialBackup = reader.GetBoolean(7);
                            }
                            backup.UserIDUploader = reader.GetInt64(8);
                            backup.UserNameUploader = reader.GetString(9);

                            allBackupsForCompany.Add(backup);
                        }
                    }
                }
            }
            return allBackupsForCompany.ToArray();
        }
        /// <summary>
        /// Stores a new backup for a coordinator in three stages on the caller's connection, which
        /// must already be open because this method never opens it. First it ensures a kit exists
        /// and gets its ID, then it creates the backup record under that kit and gets the backup
        /// ID, and finally it inserts each file under the backup ID. The two path arrays are
        /// parallel: element i of filesWithFullPath is read from disk, and element i of
        /// fileNamesWithLocalPathAndExtension is the name stored for it, so their lengths must be
        /// equal.
        /// </summary>
        public static void TakeBackup(long companyID, long userID, long coordinatorSerial,
            string[] filesWithFullPath, string[] fileNamesWithLocalPathAndExtension,
            SqlConnection dPOfficeConnection, bool officialBackup) {
            System.Data.DataTable backUpDataTable = new System.Data.DataTable();

            backUpDataTable.Columns.Add("ID", typeof(long)); //CoordinatorSerialNumber
            backUpDataTable.Columns.Add("FileNameWithExtension", typeof(string)); //Local path here including file name and extension
            backUpDataTable.Columns.Add("PhysicalFile", typeof(byte[])); //Physical backupbytes

            for (int i = 0; i < filesWithFullPath.Length; i++) {
                backUpDataTable.Rows.Add(coordinatorSerial, fileNamesWithLocalPathAndExtension[i],
                FileMethods.ReadAllBytes(filesWithFullPath[i]));
            }

            // The same command object is reused for every procedure. Each later stage clears
            // Parameters first, because leftover parameters from the previous stage would
            // otherwise be sent to the next procedure.
            using (SqlCommand command = new SqlCommand("InsertZalriviaKitIfNeeded", dPOfficeConnection)) {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                command.Parameters.Add("@ValCoordinatorSerialNumber", SqlDbType.BigInt).Value = coordinatorSerial;
                // @VALKitID is an output parameter, which the procedure fills with the kit ID for
                // this company and coordinator.
                SqlParameter valKitID = new SqlParameter("@VALKitID", SqlDbType.BigInt);
                valKitID.Direction = ParameterDirection.Output;
                command.Parameters.Add(valKitID);
                command.Parameters.Add("@VALComment", SqlDbType.NVarChar).Value = "";
                command.ExecuteNonQuery();

                // This is read only after ExecuteNonQuery, since output values are set when the
                // call completes. The cast to long throws if the procedure leaves the value NULL.
                long kitID = (long)command.Parameters["@VALKitID"].Value;

                command.Parameters.Clear();
                command.CommandText = "CreateNewBackup2";
                command.Parameters.Add("@VALKitID", SqlDbType.BigInt).Value = kitID;
                command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                command.Parameters.Add("@VAlOfficialbackup", SqlDbType.Bit).Value = officialBackup;

                SqlParameter valBackupID = new SqlParameter("@BackupID", SqlDbType.BigInt);
                valBackupID.Direction = ParameterDirection.Output;
                command.Parameters.Add(valBackupID);
                command.ExecuteNonQuery();

                // The backup ID created here links every file row inserted below.
                long backupID = (long)command.Parameters["@BackupID"].Value;

                // Makes one procedure call per file, each sending the whole file read from disk as
                // an image parameter.
                for (int i = 0; i < fileNamesWithLocalPathAndExtension.Length; i++) {
                    command.Parameters.Clear();
                    command.CommandText = "InsertIntoMachineBackupFiles";
                    command.Parameters.Add("@VALMachineBackupID", SqlDbType.BigInt).Value = backupID;
                    command.Parameters.Add("@VALFilePathWithExtension", SqlDbType.NVarChar).Value = fileNamesWithLocalPathAndExtension[i];
                    command.Parameters.Add("@VALPhysicalFile", SqlDbType.Image).Value = FileMethods.ReadAllBytes(filesWithFullPath[i]);
                    command.ExecuteNonQuery();
                }
                command.Parameters.Clear();
                // Runs last, after all files are stored, passing the coordinator, company and user
                // of this upload.
                command.CommandText = "ChangeCompanyIDAndUserIDIfMadeWithoutLoggingIn";
                command.Parameters.Add("@VALCoordinatorSerialNumber", SqlDbType.BigInt).Value = coordinatorSerial;
                command.Parameters.Add("@VAlCompanyID", SqlDbType.BigInt).Value = companyID;
                command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Calls the same kit procedure as TakeBackup but on its own connection. It passes
        /// kitStruct.ID as an input value, along with the struct's comment, instead of reading a
        /// kit ID back.
        /// </summary>
        public static void InsertZalriViaKitIfNeeded(KitStruct kitStruct) {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                    ConnectionStringZalriViaOfficeDatabase)) {
                    using (SqlCommand command = new SqlCommand("InsertZalriViaKitIfNeeded", dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = kitStruct.CompanyID;
                    command.Parameters.Add("@ValCoordinatorSerialNumber", SqlDbType.BigInt).
                        Value = kitStruct.CoordinatorSerialNumber;
                    command.Parameters.Add("@ValKitID", SqlDbType.BigInt).Value = kitStruct.ID;
                    command.Parameters.Add("@ValComment", SqlDbType.NVarChar).Value = kitStruct.Comments;
                    dpOfficeConnection.Open();
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Writes one error log entry keyed by coordinator serial, mapping each field of the error
        /// object to a string parameter. A null field becomes a null Value, which ADO.NET does not
        /// send at all, so the procedure needs a default for that parameter.
        /// </summary>
        public static void AddErrorLogMachineControl(ClassDefinitions.ErrorLogClass errorLogStruct) {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                       ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"AddErrorLogMachineControlNewVersion",
                            dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCoordinatorSerialNumber", SqlDbType.BigInt).
                        Value = errorLogStruct.CoordinatorSerial;
                    command.Parameters.Add("@VALProgramVersion", SqlDbType.NVarChar).Value = errorLogStruct.Version;
                    command.Parameters.Add("@VALErrorMessage", SqlDbType.NVarChar).Value = errorLogStruct.Message;
                    command.Parameters.Add("@VALStackTrace", SqlDbType.NVarChar).Value = errorLogStruct.StackTrace;
                    command.Parameters.Add("@VALExceptionType", SqlDbType.NVarChar).Value = errorLogStruct.Type;
                    command.Parameters.Add("@VALInnerExceptionMessage", SqlDbType.NVarChar).Value = errorLogStruct.InnerExceptionMessage;
                    command.Parameters.Add("@VALInnerExceptionStackTrace", SqlDbType.NVarChar).
                        Value = errorLogStruct.InnerExceptionStackTrace;
                    command.Parameters.Add("@VALInnerExceptionType", SqlDbType.NVarChar).Value = errorLogStruct.InnerExceptionType;

                    dpOfficeConnection.Open();
                    command.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Records a coordinator replacement, passing the old and new serials as 32-bit ints.
        /// </summary>
        public static void CoordinatorChanged(int oldCoordinatorSerial, int newCoordinatorSerial) {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                     ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"InsertCoordinatorChange",
                            dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@ValOldCoordinatorSerial", SqlDbType.Int).
                        Value = oldCoordinatorSerial;
                    command.Parameters.Add("@ValNewCoordinatorSerial", SqlDbType.Int).
                        Value = newCoordinatorSerial;
                    dpOfficeConnection.Open();
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns one byte array per row of GetXMLBackup for the given backup, reading column 0
        /// with sequential access and the image timeout. Only backUpToExport.ID is used from the
        /// struct.
        /// </summary>
        public static byte[][] GetXMLFromBackUp(BackupStruct backUpToExport) {
            List<byte[]> backUp = new List<byte[]>();

            using (SqlConnection localDatabaseConnection = new SqlConnection(RemoteDatabaseStrings.
                     ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"GetXMLBackup", localDatabaseConnection)) {
                    command.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALBackupID", SqlDbType.BigInt).Value = backUpToExport.ID;
                    localDatabaseConnection.Open();

                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        int number = 0;
                        while (reader.Read()) {
                            // Each row gets its own watcher, created here with row index 0, so
                            // callers see no progress for this read.
                            ProgressbarHelper.ProgressWatcher progressWatcher = 
                               new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher();
                            backUp.Add(SQLHelperMethods.ReadImageSQL(reader, 0, progressWatcher, number));
                        }
                    }
                }
                localDatabaseConnection.Close();
            }
            return backUp.ToArray();
        }

        /// <summary>
        /// Lists the backups for one machine, looked up by name through GetAllBackupsForMachine. It
        /// uses the same ten-column mapping and NULL handling for the official flag as the company
        /// listings.
        /// </summary>
        public static BackupStruct[] GetAllBackupsForMachine(string machineName) {
            List<BackupStruct> backups = new List<BackupStruct>();
            using (SqlConnection localDatabaseConnection = new SqlConnection(RemoteDatabaseStrings.
                   ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"GetAllBackupsForMachine",
                            localDatabaseConnection)) {
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = machineName;
                    localDatabaseConnection.Open();
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            BackupStruct backup = new BackupStruct();
                            backup.ID = reader.GetInt64(0);
                            backup.CoordinatorSerialNumber = reader.GetInt64(1);
                            backup.CompanyID = reader.GetInt64(2);
                            backup.KitID = reader.GetInt64(3);
                            backup.BackupTaken =
                                new DateTimeDP(reader.GetDateTime(4));
                            backup.NumberOfFiles = (short)reader.GetInt32(5);
                            backup.CompanyName = reader.GetString(6);
                            if (reader.IsDBNull(7)) {
                                backup.OfficialBackup = false;
                            }
                            else {
                                backup.OfficialBackup = reader.GetBoolean(7);
                            }
                            backup.UserIDUploader = reader.GetInt64(8);
                            backup.UserNameUploader = reader.GetString(9);

                            backups.Add(backup);
                        }
                    }
                }
            }
            return backups.ToArray();
        }
    }
}
