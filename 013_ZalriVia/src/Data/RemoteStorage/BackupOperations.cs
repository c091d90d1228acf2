/*
 * Moves backup data between this program and the office SQL Server database, and every call goes
 * through a named stored procedure. Most methods open their own connection from
 * RemoteDatabaseStrings and read rows by column position into KitStruct, BackupStruct,
 * ListViewItem or byte arrays. The connection closes when the using block ends. TakeBackup instead
 * runs on a connection the caller owns, and uploads go kit, backup row, files, then ownership
 * update, with each step feeding IDs to the next. ExportBackup writes the files that GetBackup
 * returns under a folder, while ScanForNewMachines parses machine lists out of stored backup files
 * and records them per backup.
 */
namespace ZalriVia.Data.RemoteStorage
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using ZalriVia.Business.Entities;
    using static ZalriVia.Business.Entities.CommonStructs;
    using ZalriVia.Common.Logging;
    using ZalriVia.Common.Utilities;
    using System.Text;
    using DotRas;
    using System.Deployment.Application;
    using System.Windows.Forms;
    using HtmlAgilityPack;


    /// <summary>
    /// Static helpers with no fields, so calls share no state. Each call creates and disposes its
    /// own commands and readers, and all but TakeBackup also own their connection.
    /// </summary>
    public class BackupOperations
    {
        /// <summary>
        /// Fetches every file of one backup with GetBackup and writes each under folderPath using
        /// its stored name, which may include subfolders. Names and contents come back as parallel
        /// arrays of equal length, so index i pairs a name with its bytes. progressWatcher is only
        /// handed on to GetBackup.
        /// </summary>
        public static void ExportBackup(string folderPath, long backUpID, ProgressWatcher progressWatcher)
        {
            string[] strFileName = new string[0];
            byte[][] bFile = GetBackup(backUpID, out strFileName, progressWatcher);
            // The trailing separator matters. With folderPath C:\Out the base is C:\Out\, so a
            // resolved C:\Out2\a.xml fails the prefix test below while C:\Out\sub\a.xml passes.
            // GetFullPath also collapses .. segments before the comparison.
            string baseFullPath = System.IO.Path.GetFullPath(folderPath + "\\");
            for (int i = 0; i < strFileName.Length; i++)
            {
                string targetPath = folderPath + "\\" + strFileName[i];
                string targetFullPath = System.IO.Path.GetFullPath(targetPath);
                // Names that resolve outside the base folder are skipped without any error. For
                // example, ..\a.xml under C:\Out resolves to C:\a.xml and is not written. The
                // comparison ignores case, as Windows paths do.
                if (!targetFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                File.WriteToFile(targetPath, bFile[i]);
            }
        }

        /// <summary>
        /// Returns one byte array per row of the GetBackup procedure and fills fileNames in the
        /// same order, so fileNames[i] names element i of the result. No rows gives two empty
        /// arrays. The reader is disposed before the connection leaves its using block.
        /// </summary>
        public static byte[][] GetBackup(long backUPID, out string[] fileNames, ProgressWatcher progressWatcher)
        {
            List<string> strFilenames = new List<string>();
            List<byte[]> bFiles = new List<byte[]>();

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var selectPhysicalFilesFromBackupCommand = new SqlCommand("GetBackup", dPOfficeConnection))
                {
                    // Uses the longer timeout constant meant for reading image data, since each
                    // row carries a whole file.
                    selectPhysicalFilesFromBackupCommand.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;
                    selectPhysicalFilesFromBackupCommand.CommandType = CommandType.StoredProcedure;
                    selectPhysicalFilesFromBackupCommand.Parameters.Add("@VALBackupID", SqlDbType.BigInt).Value = backUPID;

                    dPOfficeConnection.Open();
                    // SequentialAccess streams each row instead of buffering it whole, which suits
                    // large binary columns. Columns must then be read in increasing order: the
                    // name in column 0 has to be read before the file in column 1, and swapping
                    // those two reads would fail.
                    using (var idataReader = selectPhysicalFilesFromBackupCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        int count = 0;
                        while (idataReader.Read())
                        {
                            // count is 1-based because it is incremented before the reads, so the
                            // first file reaches ReadImageSQL as 1, the second as 2.
                            count++;
                            strFilenames.Add(idataReader.GetString(0));

                            // Read bytes into buffer(Get the bytes from the reader)
                            bFiles.Add(SQLHelperMethods.ReadImageSQL(idataReader, 1, progressWatcher, count));
                        }
                    }
                }
                dPOfficeConnection.Close();
            }
            fileNames = strFilenames.ToArray();
            return bFiles.ToArray();
        }

        /// <summary>
        /// Maps each row of GetAllKitsWhereCompanyHaveAccessRights to a KitStruct by position: 0
        /// ID, 1 coordinator serial, 2 company ID, 3 comments, 4 company name. No column is checked
        /// with IsDBNull, so a NULL in any of them makes the typed Get call throw. No rows gives an
        /// empty array.
        /// </summary>
        public static KitStruct[] GetAllKitsWhereCompanyHaveAccessRights(long companyID)
        {
            List<KitStruct> kits = new List<KitStruct>();

            using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("GetAllKitsWhereCompanyHaveAccessRights", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    connection.Open();
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            // default(KitStruct) zeroes every field, so each row starts from a
                            // blank value before the five columns are copied in.
                            KitStruct kit = default(KitStruct);
                            kit.ID = sqlDataReader.GetInt64(0);
                            kit.CoordinatorSerialNumber = sqlDataReader.GetInt64(1);
                            kit.CompanyID = sqlDataReader.GetInt64(2);
                            kit.Comments = sqlDataReader.GetString(3);
                            kit.CompanyName = sqlDataReader.GetString(4);
                            kits.Add(kit);
                        }
                    }
                }
            }

            // The array keeps the row order the procedure returned.
            return kits.ToArray();
        }

        /// <summary>
        /// Uses the same five-column layout and mapping as GetAllKitsWhereCompanyHaveAccessRights,
        /// and only the procedure name differs. A change to the columns or to KitStruct has to be
        /// made in both loops.
        /// </summary>
        public static KitStruct[] GetAllKitsForCompany(long companyID)
        {
            List<KitStruct> kits = new List<KitStruct>();

            using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("GetAllKitsForCompany", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    connection.Open();
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            KitStruct kit = default(KitStruct);
                            kit.ID = sqlDataReader.GetInt64(0);
                            kit.CoordinatorSerialNumber = sqlDataReader.GetInt64(1);
                            kit.CompanyID = sqlDataReader.GetInt64(2);
                            kit.Comments = sqlDataReader.GetString(3);
                            kit.CompanyName = sqlDataReader.GetString(4);
                            kits.Add(kit);
                        }
                    }
                }
            }

            return kits.ToArray();
        }

        /// <summary>
        /// Calls the procedure with the suffix 2, which returns ten columns: 0 ID, 1 coordinator
        /// serial, 2 company ID, 3 kit ID, 4 time taken, 5 file count, 6 company name, 7 official
        /// flag, 8 uploader ID and 9 uploader name. GetAllBackupsForCompany and
        /// GetAllBackupsForMachine read the same layout, so the three loops must change together.
        /// </summary>
        public static BackupStruct[] GetAllBackupsWhereCompanyHaveAccessRights(long companyID)
        {
            List<BackupStruct> backups = new List<BackupStruct>();

            using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("GetAllBackupsWhereCompanyHaveAccessRights2", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    connection.Open();
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            BackupStruct backup = default(BackupStruct);
                            backup.ID = sqlDataReader.GetInt64(0);
                            backup.CoordinatorSerialNumber = sqlDataReader.GetInt64(1);
                            backup.CompanyID = sqlDataReader.GetInt64(2);
                            backup.KitID = sqlDataReader.GetInt64(3);
                            backup.BackupTaken = sqlDataReader.GetDateTime(4);
                            // The file count arrives as a 32-bit int and is narrowed to short to
                            // fit BackupStruct.
                            backup.NumberOfFiles = (short)sqlDataReader.GetInt32(5);
                            backup.CompanyName = sqlDataReader.GetString(6);

                            //New field: Official Backup (bool)
                            if (sqlDataReader.IsDBNull(7))
                                backup.OfficialBackup = false;
                            else backup.OfficialBackup = sqlDataReader.GetBoolean(7);

                            //New fields: Uploader (ID and Name) 
                            backup.UserIDUploader = sqlDataReader.GetInt64(8);
                            // Unlike column 7, which maps NULL to false, columns 8 and 9 are read
                            // with no NULL check. A backup row with no uploader therefore throws
                            // at GetInt64 or GetString.
                            backup.UserNameUploader = sqlDataReader.GetString(9);

                            backups.Add(backup);
                        }
                    }
                }
            }

            return backups.ToArray();
        }

        /// <summary>
        /// Uses the same ten-column mapping as GetAllBackupsWhereCompanyHaveAccessRights, run
        /// against GetAllBackupsForCompany. An empty result gives an empty array.
        /// </summary>
        public static BackupStruct[] GetAllBackupsForCompany(long companyID)
        {
            List<BackupStruct> backups = new List<BackupStruct>();

            using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("GetAllBackupsForCompany", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    connection.Open();
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            BackupStruct backup = default(BackupStruct);
                            backup.ID = sqlDataReader.GetInt64(0);
                            backup.CoordinatorSerialNumber = sqlDataReader.GetInt64(1);
                            backup.CompanyID = sqlDataReader.GetInt64(2);
                            backup.KitID = sqlDataReader.GetInt64(3);
                            backup.BackupTaken = sqlDataReader.GetDateTime(4);
                            backup.NumberOfFiles = (short)sqlDataReader.GetInt32(5);
                            backup.CompanyName = sqlDataReader.GetString(6);

                            //New field: Official Backup (bool)
                            if (sqlDataReader.IsDBNull(7))
                                backup.OfficialBackup = false;
                            else backup.OfficialBackup = sqlDataReader.GetBoolean(7);

                            //New fields: Uploader (ID and Name) 
                            backup.UserIDUploader = sqlDataReader.GetInt64(8);
                            backup.UserNameUploader = sqlDataReader.GetString(9);

                            backups.Add(backup);
                        }
                    }
                }
            }

            return backups.ToArray();
        }

        /// <summary>
        /// Uploads one backup on a connection the caller must already have opened, since nothing
        /// here opens or closes it. The two string arrays are parallel: the file at
        /// filesWithFullPath[i] is stored under the name fileNamesWithLocalPathAndExtension[i], so
        /// they need equal lengths. Otherwise an index past the shorter one throws. Four kinds of
        /// procedure call run in order on one SqlCommand: ensure the kit, create the backup row,
        /// insert each file, then reassign company and user.
        /// </summary>
        public static void TakeBackup(long companyID, long userID, long coordinatorSerial, string[] filesWithFullPath, string[] fileNamesWithLocalPathAndExtension, SqlConnection dPOfficeConnection, bool officialBackup)
        {
            //Create a Virtual table for the physical files to be uploaded
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(long));
            dataTable.Columns.Add("FileNameWithExtension", typeof(string));
            dataTable.Columns.Add("PhysicalFile", typeof(byte[]));
            // Every file is read from disk here first, so a missing or unreadable path throws
            // before any database call is made.
            for (int i = 0; i < filesWithFullPath.Length; i++)
            {
                dataTable.Rows.Add(new object[]{ 
                                coordinatorSerial, fileNamesWithLocalPathAndExtension[i], System.IO.File.ReadAllBytes(filesWithFullPath[i]) });
            }

            //Insert a kit if it does not already exist in the ZalriVia Office Database
            using (var insertZalriViaKitIfNeededCommand = new SqlCommand("InsertZalriviaKitIfNeeded", dPOfficeConnection))
            {
                insertZalriViaKitIfNeededCommand.CommandType = CommandType.StoredProcedure;

                //Input
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                insertZalriViaKitIfNeededCommand.Parameters.Add("@ValCoordinatorSerialNumber", SqlDbType.BigInt).Value = coordinatorSerial;

                //Output
                SqlParameter p = new SqlParameter("@VALKitID", SqlDbType.BigInt);
                // With Output direction the procedure hands the kit ID back through this
                // parameter, and it is read after ExecuteNonQuery. The (long) cast throws if the
                // value comes back as DBNull.
                p.Direction = ParameterDirection.Output;
                insertZalriViaKitIfNeededCommand.Parameters.Add(p);

                // The comment is sent as an empty string, so the parameter always carries a value.
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VALComment", SqlDbType.NVarChar).Value = "";

                // Output parameter values are only filled once this call returns, which is why
                // kitID is read after it and not before.
                insertZalriViaKitIfNeededCommand.ExecuteNonQuery();

                //Get the corresponding kit's ID
                long kitID = (long)insertZalriViaKitIfNeededCommand.Parameters["@VALKitID"].Value;

                //Clear parameters from insertZalriViaKitIfNeededCommand before reuse 
                insertZalriViaKitIfNeededCommand.Parameters.Clear();

                //Create a new backup in the new Backups table in the ZalriVia Office database (using this kit's ID)
                insertZalriViaKitIfNeededCommand.CommandText = "CreateNewBackup2";
                // The reused command keeps its connection and CommandType.StoredProcedure, so only
                // CommandText and the cleared parameter list change between procedures.
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VALKitID", SqlDbType.BigInt).Value = kitID;
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VAlOfficialbackup", SqlDbType.Bit).Value = officialBackup;

                // @BackupID returns the new backup row's ID. Every file insert below is keyed by
                // it, so this call has to finish before the loop starts.
                SqlParameter pOut = new SqlParameter("@BackupID", SqlDbType.BigInt);
                pOut.Direction = ParameterDirection.Output;
                insertZalriViaKitIfNeededCommand.Parameters.Add(pOut);
                insertZalriViaKitIfNeededCommand.ExecuteNonQuery();

                //Get the backup's ID
                long backupID = (long)insertZalriViaKitIfNeededCommand.Parameters["@BackupID"].Value;

                //Insert all physical files passed on(those from this backup), using this backup's ID
                for (int i = 0; i < fileNamesWithLocalPathAndExtension.Length; i++)
                {
                    // Clearing on each pass drops the previous file's parameters. Without it the
                    // command would carry duplicate parameter names from the earlier pass.
                    insertZalriViaKitIfNeededCommand.Parameters.Clear();
                    insertZalriViaKitIfNeededCommand.CommandText = "InsertIntoMachineBackupFiles";
                    insertZalriViaKitIfNeededCommand.Parameters.Add("@VALMachineBackupID", SqlDbType.BigInt).Value = backupID;
                    insertZalriViaKitIfNeededCommand.Parameters.Add("@VALFilePathWithExtension", SqlDbType.NVarChar).Value = fileNamesWithLocalPathAndExtension[i];
                    // The file is read from disk again here and its bytes are sent whole as an
                    // Image parameter.
                    insertZalriViaKitIfNeededCommand.Parameters.Add("@VALPhysicalFile", SqlDbType.Image).Value = System.IO.File.ReadAllBytes(filesWithFullPath[i]);
                    // Each file costs one procedure call, so a backup of n files makes n round
                    // trips in this loop.
                    insertZalriViaKitIfNeededCommand.ExecuteNonQuery();
                }



                //Update the Kit ID and User ID if the Kit was already in Database. 
                //For example if use made the Backup without logging in. 
                insertZalriViaKitIfNeededCommand.Parameters.Clear();
                // Runs last, after all files are stored, and is keyed by the coordinator serial
                // rather than by the kit or backup ID.
                insertZalriViaKitIfNeededCommand.CommandText = "ChangeCompanyIDAndUserIDIfMadeWithoutLoggingIn";
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VALCoordinatorSerialNumber", SqlDbType.BigInt).Value = coordinatorSerial;
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VAlCompanyID", SqlDbType.BigInt).Value = companyID;
                insertZalriViaKitIfNeededCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                insertZalriViaKitIfNeededCommand.ExecuteNonQuery();
            }
        }

        public static void InsertZalriViaKitIfNeeded(KitStruct kitStruct)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var cmd = new SqlCommand("InsertZalriViaKitIfNeeded", dPOfficeConnection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = kitStruct.CompanyID;
                    cmd.Parameters.Add("@ValCoordinatorSerialNumber", SqlDbType.BigInt).Value = kitStruct.CoordinatorSerialNumber;
                    cmd.Parameters.Add("@ValKitID", SqlDbType.BigInt).Value = kitStruct.ID;
                    cmd.Parameters.Add("@ValComment", SqlDbType.NVarChar).Value = kitStruct.Comments;
                    dPOfficeConnection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Writes one error record through AddErrorLogMachineControlNewVersion. It copies eight
        /// ErrorLogClass properties one for one into parameters: the serial as BigInt and the rest
        /// as NVarChar. Those NVarChar parameters have no declared size, so ADO.NET infers each
        /// size from the string's length. Any property left null, such as an inner-exception field,
        /// is treated as not supplied.
        /// </summary>
        public static void AddErrorLogMachineControl(ErrorLogClass errorLogStruct)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var cmd = new SqlCommand("AddErrorLogMachineControlNewVersion", dPOfficeConnection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@VALCoordinatorSerialNumber", SqlDbType.BigInt).Value = errorLogStruct.CoordinatorSerial;
                    cmd.Parameters.Add("@VALProgramVersion", SqlDbType.NVarChar).Value = errorLogStruct.Version;
                    cmd.Parameters.Add("@VALErrorMessage", SqlDbType.NVarChar).Value = errorLogStruct.Message;
                    cmd.Parameters.Add("@VALStackTrace", SqlDbType.NVarChar).Value = errorLogStruct.StackTrace;
                    cmd.Parameters.Add("@VALExceptionType", SqlDbType.NVarChar).Value = errorLogStruct.Type;
                    cmd.Parameters.Add("@VALInnerExceptionMessage", SqlDbType.NVarChar).Value = errorLogStruct.InnerExceptionMessage;
                    cmd.Parameters.Add("@VALInnerExceptionStackTrace", SqlDbType.NVarChar).Value = errorLogStruct.InnerExceptionStackTrace;
                    cmd.Parameters.Add("@VALInnerExceptionType", SqlDbType.NVarChar).Value = errorLogStruct.InnerExceptionType;

                    dPOfficeConnection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Records a coordinator swap as an old and new serial pair. Here the serials are ints and
        /// are sent as SqlDbType.Int, while the other methods carry coordinator serials as long and
        /// BigInt.
        /// </summary>
        public static void CoordinatorChanged(int oldCoordinatorSerial, int newCoordinatorSerial)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var cmd = new SqlCommand("InsertCoordinatorChange", dPOfficeConnection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValOldCoordinatorSerial", SqlDbType.Int).Value = oldCoordinatorSerial;
                    cmd.Parameters.Add("@ValNewCoordinatorSerial", SqlDbType.Int).Value = newCoordinatorSerial;
                    dPOfficeConnection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads column 0 of every row that GetXMLBackup returns for the backup's ID and returns
        /// the byte arrays in row order. Of backUpToExport, only ID is used, and no rows gives an
        /// empty array.
        /// </summary>
        public static byte[][] GetXMLFromBackUp(BackupStruct backUpToExport)
        {
            List<byte[]> bFiles = new List<byte[]>();

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var selectPhysicalFilesFromBackupCommand = new SqlCommand("GetXMLBackup", dPOfficeConnection))
                {
                    selectPhysicalFilesFromBackupCommand.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;
                    selectPhysicalFilesFromBackupCommand.CommandType = CommandType.StoredProcedure;
                    selectPhysicalFilesFromBackupCommand.Parameters.Add("@VALBackupID", SqlDbType.BigInt).Value = backUpToExport.ID;

                    dPOfficeConnection.Open();
                    // SequentialAccess again, and since only column 0 is read, the in-order column
                    // rule is met.
                    using (var idataReader = selectPhysicalFilesFromBackupCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        int count = 0;
                        while (idataReader.Read())
                        {
                            // A new ProgressWatcher is created for each row and discarded after
                            // it, so progress from these reads reaches no caller.
                            ProgressWatcher progressWatcher = new ProgressWatcher();
                            bFiles.Add(SQLHelperMethods.ReadImageSQL(idataReader, 0, progressWatcher, count));
                        }
                    }
                }
                dPOfficeConnection.Close();
            }

            return bFiles.ToArray();
        }

        /// <summary>
        /// Lists backups for one machine name with the same ten-column mapping as the company
        /// lists. machineName goes in as NVarChar, and a null name is treated as not supplied.
        /// </summary>
        public static BackupStruct[] GetAllBackupsForMachine(string machineName)
        {
            List<BackupStruct> backups = new List<BackupStruct>();

            using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("GetAllBackupsForMachine", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = machineName;
                    connection.Open();
                    using (SqlDataReader sqlDataReader = command.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            BackupStruct backup = default(BackupStruct);
                            backup.ID = sqlDataReader.GetInt64(0);
                            backup.CoordinatorSerialNumber = sqlDataReader.GetInt64(1);
                            backup.CompanyID = sqlDataReader.GetInt64(2);
                            backup.KitID = sqlDataReader.GetInt64(3);
                            backup.BackupTaken = sqlDataReader.GetDateTime(4);
                            backup.NumberOfFiles = (short)sqlDataReader.GetInt32(5);
                            backup.CompanyName = sqlDataReader.GetString(6);

                            //New field: Official Backup (bool)
                            if (sqlDataReader.IsDBNull(7))
                                backup.OfficialBackup = false;
                            else backup.OfficialBackup = sqlDataReader.GetBoolean(7);

                            //New fields: Uploader (ID and Name) 
                            backup.UserIDUploader = sqlDataReader.GetInt64(8);
                            backup.UserNameUploader = sqlDataReader.GetString(9);

                            backups.Add(backup);
                        }
                    }
                }
            }

            return backups.ToArray();
        }

        /// <summary>
        /// Builds one ListViewItem per row of GetAllMachines. Column 0 becomes the item text and
        /// column 1 its first subitem, so a details view shows them side by side. Both columns must
        /// be non-NULL strings, or GetString throws.
        /// </summary>
        public static ListViewItem[] GetAllMachines()
        {
            List<ListViewItem> listViewItems = new List<ListViewItem>();

            using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("GetAllMachines", connection))
                {
                    // Reuses the image-reading timeout, so this listing gets the same long limit
                    // as the file reads.
                    command.CommandTimeout = SQLHelperMethods.CommandTimeOutReadingImage;
                    command.CommandType = CommandType.StoredProcedure;
                    connection.Open();

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            listViewItems.Add(new ListViewItem(new string[] { reader.GetString(0), (reader.GetString(1)) }));
                        }
                    }
                }
            }

            return listViewItems.ToArray();
        }

        /// <summary>
        /// Fills the machine list from stored backups in two passes over one open connection. The
        /// first pass collects one machine file name per backup from ScanForNewBackups. The second
        /// fetches each such file, parses machine names and types out of it with
        /// XMLBackupImportClass, and inserts each machine not named test through
        /// InsertIntoMachines.
        /// </summary>
        public static void ScanForNewMachines()
        {
            // Keyed by backup ID, so each backup contributes at most one file to the second pass.
            Dictionary<long, string> newBackupIDandFileNamePairs = new Dictionary<long, string>();

            using (SqlConnection connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("ScanForNewBackups", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    connection.Open();

                    using (var reader = command.ExecuteReader())
                    {
                        // Starts at -3 so the first matching row passes the ID test, unless a
                        // backup ID is itself -3. Example: rows (5, ZalriVia_Machine_A), (5,
                        // ZalriVia_Machine_B), (5, Other), (7, ZalriVia_Machine_C) leave the pairs
                        // 5 with ZalriVia_Machine_A and 7 with ZalriVia_Machine_C.
                        long currBackUpID = -3;
                        while (reader.Read())
                        {
                            // Only the first "ZalriVia_Machine" file is kept for each backup, and
                            // this relies on rows for the same backup arriving next to each other.
                            // If a backup's files arrive non-adjacent, Add throws on the duplicate
                            // key.
                            if (reader.GetString(1).StartsWith("ZalriVia_Machine") && (reader.GetInt64(0) != currBackUpID))
                            {
                                // The prefix test is case-sensitive, so a name starting with
                                // zalrivia_machine is not picked up.
                                newBackupIDandFileNamePairs.Add(reader.GetInt64(0), reader.GetString(1));
                                // currBackUpID moves only on a matching row, so a non-matching row
                                // between two files of the same backup does not reset it. Rows (5,
                                // ZalriVia_Machine_A), (5, Other), (5, ZalriVia_Machine_B) still
                                // keep only A.
                                currBackUpID = reader.GetInt64(0);
                            }
                        }
                    }
                }

                // This command runs only after the first reader is disposed, because a
                // SqlConnection allows one open reader at a time unless multiple active result
                // sets are enabled.
                using (SqlCommand getXMLFromBackupCommand = new SqlCommand("GetBackupFilesSelected", connection))
                {
                    getXMLFromBackupCommand.CommandType = CommandType.StoredProcedure;
                    // Both parameters are added once without values and reassigned for each pair,
                    // so one command serves the whole loop.
                    getXMLFromBackupCommand.Parameters.Add("@ValBackupID", SqlDbType.BigInt);
                    getXMLFromBackupCommand.Parameters.Add("@ValFileName", SqlDbType.NVarChar);

                    foreach (KeyValuePair<long, string> backUpIDAndFileNamePair in newBackupIDandFileNamePairs)
                    {
                        getXMLFromBackupCommand.Parameters["@ValBackupID"].Value = backUpIDAndFileNamePair.Key;
                        getXMLFromBackupCommand.Parameters["@ValFileName"].Value = backUpIDAndFileNamePair.Value;

                        string[] MachineNames = new string[0];
                        string[] MachineTypes = new string[0];
                        string[] SensorNames = new string[0];
                        string[] SensorTypes = new string[0];
                        CoordinateControlClass[] controlToLabelPairs;

                        // If the procedure returns several rows, each one is parsed and the last
                        // one's output replaces the earlier arrays. If it returns none, the arrays
                        // stay empty and nothing is inserted for that backup.
                        using (SqlDataReader reader = getXMLFromBackupCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Column 0 is cast straight to byte[], so a NULL file throws
                                // InvalidCastException here.
                                XMLBackupImportClass.GetMachinesAndSensors((byte[])reader.GetValue(0), out MachineNames, out MachineTypes, out SensorNames, out SensorTypes, out controlToLabelPairs);
                            }
                        }

                        // Created after the reader above is disposed, on the same connection. The
                        // backup ID is fixed for this pair, while name and type are reset for each
                        // machine.
                        using (SqlCommand importMachinesCommand = new SqlCommand("InsertIntoMachines", connection))
                        {
                            importMachinesCommand.CommandType = CommandType.StoredProcedure;
                            importMachinesCommand.Parameters.Add("@ValMachineBackupID", SqlDbType.BigInt).Value = backUpIDAndFileNamePair.Key;
                            importMachinesCommand.Parameters.Add("@ValName", SqlDbType.NVarChar);
                            importMachinesCommand.Parameters.Add("@ValMachineType", SqlDbType.NVarChar);
                            // MachineTypes is indexed by position in MachineNames, so the two
                            // arrays from the parser must line up one for one.
                            for (int i = 0; i < MachineNames.Length; i++)
                            {
                                // The filter ignores case, so Test and TEST are skipped too.
                                // ToLower here uses the current culture.
                                if (MachineNames[i].ToLower() != "test")
                                {
                                    importMachinesCommand.Parameters["@ValName"].Value = MachineNames[i];
                                    importMachinesCommand.Parameters["@ValMachineType"].Value = MachineTypes[i];
                                    importMachinesCommand.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                }

                connection.Close();
            }
        }
    }
}
