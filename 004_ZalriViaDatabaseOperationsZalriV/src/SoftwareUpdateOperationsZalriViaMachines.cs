/*
 * Manages machine control software update files and office update packages in the office database,
 * with each method calling one stored procedure. Files are uploaded as whole byte arrays read from
 * disk and listed with their version strings parsed into System.Version. Existence is checked by
 * comparing local paths in memory, and export streams each stored file to disk under a base path.
 * The insert and update methods for machine control files run on a connection the caller passes in
 * and has already opened; the other methods open their own. A stored version string that does not
 * parse as System.Version makes the reading method throw.
 */
using ClassDefinitions;
using ZalriViaIOMethods;
using RentaDex.TimeDP;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using ZalriViaStringMethods;

namespace ZalriVia.DatabaseOperationsZalriViaCloud {
    public static class SoftwareUpdateOperationsZalriViaMachines {
        public static void ExportMachineControlUpdate(string path,
            ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher) {
            ArrayList filesWithLocalPathAndExtension = new ArrayList();
            ArrayList fileBytes = new ArrayList();
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                      ConnectionStringZalriViaOfficeDatabase)) {
                dpOfficeConnection.Open();

                using (SqlCommand command = new SqlCommand(@"GetLocalPathAndBytesSoftwareUpdateMachineControlFiles",
                            dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;

                    // Sequential access streams each row, so the path in column 0 is read before
                    // ReadImageSQL reads the bytes in column 1. number gives ReadImageSQL a
                    // 1-based row count.
                    using (SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess)) {
                        int number = 0;
                        while (reader.Read()) {
                            number++;
                            filesWithLocalPathAndExtension.Add(reader.GetString(0));
                            fileBytes.Add(SQLHelperMethods.
                                ReadImageSQL(reader, 1, progressWatcher, number));
                        }
                    }
                }
            }
            // The two ArrayLists are filled in step, so the typed arrays share indexes.
            string[] fileNames = (string[])filesWithLocalPathAndExtension.
                ToArray(typeof(string));
            byte[][] byteArray = (byte[][])fileBytes.
                ToArray(typeof(byte[]));

            for (int i = 0; i < fileNames.Length; i++) {
                FileMethods.WriteAllBytes(path + fileNames[i], byteArray[i]);
            }
        }

        /// <summary>
        /// Removes a stored update file, identified by both its name and its local path with file
        /// name.
        /// </summary>
        public static void DeleteFileFromSoftwareUpdateMachineControl(FileStruct file) {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                        ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(@"DeleteFileFromSoftwareUpdateMachineControl")) {
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@VALFileName", SqlDbType.NVarChar).Value = file.Name;
                    command.Parameters.Add("@VALLocalPathWithFileName", SqlDbType.NVarChar).
                          Value = file.LocalPathWithFileName;
                    command.Connection = dpOfficeConnection;
                    dpOfficeConnection.Open();
                    command.ExecuteNonQuery();
                }
            }
        }

        public static void InsertSoftwareUpdateMachineControlFiles(FileStruct file,
            SqlConnection dPOfficeConnection) {
            using (SqlCommand command = new SqlCommand(@"InsertSoftwareUpdateMachineControlFiles")) {
                command.Parameters.Add("@VALName", SqlDbType.NVarChar).Value = file.Name;
                command.Parameters.Add("@VALLocalPathWithFileName",
                    SqlDbType.NVarChar).Value = file.LocalPathWithFileName;
                command.Parameters.Add("@VALMainFile",
                    SqlDbType.NVarChar).Value = file.MainFile;
                command.Parameters.Add("@VALVersionNumber",
                    SqlDbType.NVarChar).Value = file.VersionNumber.ToString();
                command.Parameters.Add("@VALPhysicalFile",
                    SqlDbType.Image).Value = FileMethods.ReadAllBytes(file.FullPath);
                command.Parameters.Add("@VALVersionNumberMainFile",
                    System.Data.SqlDbType.NVarChar).Value = file.VersionNumberMainFile.ToString();
                command.Connection = dPOfficeConnection;
                command.CommandType = System.Data.CommandType.StoredProcedure;

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Overwrites a stored update file's data and content on the caller's open connection.
        /// updateVersionNumber is passed as a bit for the procedure to act on, while both version
        /// strings are always sent.
        /// </summary>
        public static void UpdateSoftwareUpdateZalriViaMachineControlFiles(
            FileStruct files, bool updateVersionNumber,
            SqlConnection dPOfficeConnection) {
                using (SqlCommand command = new SqlCommand(@"UpdateSoftwareUpdateMachineControlFiles")) {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALUpdateVersionNumber", System.Data.SqlDbType.Bit).
                        Value = updateVersionNumber;
                command.Parameters.Add("@VALVersionNumberMainFile", System.Data.SqlDbType.NVarChar).
                    Value = files.VersionNumberMainFile.ToString();
                command.Parameters.Add("@VALMainFile", System.Data.SqlDbType.NVarChar).
                        Value = files.MainFile;
                command.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).
                        Value = files.Name;
                command.Parameters.Add("@VALLocalPathWithFileName", System.Data.SqlDbType.NVarChar).
                        Value = files.LocalPathWithFileName;
                command.Parameters.Add("@VALVersionNumber", System.Data.SqlDbType.NVarChar).
                        Value = files.VersionNumber.ToString();
                command.Parameters.Add("@VALPhysicalFile", System.Data.SqlDbType.Image).
                        Value = FileMethods.ReadAllBytes(files.FullPath);
                command.Connection = dPOfficeConnection;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Replaces the caller's array with all stored update file records, without their contents.
        /// Columns 2 and 5 are parsed by the Version constructor, which throws if a stored string
        /// such as "1.x" is not a valid version.
        /// </summary>
        public static void GetAllSoftwareUpdateZalriViaMachineControlFiles(ref FileStruct[] files) {
            ArrayList fileList = new ArrayList();
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                     ConnectionStringZalriViaOfficeDatabase)) {
                dpOfficeConnection.Open();
                using (SqlCommand command = new SqlCommand(@"GetAllSoftwareUpdateMachineControlFiles",
                            dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            FileStruct file = new FileStruct();
                            file.Name = reader.GetString(0);
                            file.LocalPathWithFileName = reader.GetString(1);
                            file.VersionNumber = new Version(reader.GetString(2));
                            file.TimeUploaded = new DateTimeDP(reader.GetDateTime(3));
                            file.MainFile = reader.GetBoolean(4);
                            file.VersionNumberMainFile = new Version(reader.GetString(5));
                            fileList.Add(file);
                        }
                    }
                }
                dpOfficeConnection.Close();
            }
            files = (FileStruct[])fileList.ToArray(typeof(FileStruct));
        }

        /// <summary>
        /// Returns the version from the last row the procedure yields, or 0.0 if there are no rows.
        /// </summary>
        public static Version GetVersionNumberForUsbUpdate() {
            Version versionNumber = new Version(0, 0);

            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                    ConnectionStringZalriViaOfficeDatabase)) {
                dpOfficeConnection.Open();

                using (SqlCommand command = new SqlCommand(@"GetVersionNumberSoftwareUpdateZalriViaMachineControl",
                            dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            versionNumber = new Version(reader.GetString(0));
                        }
                    }
                }
                dpOfficeConnection.Close();
            }

            return versionNumber;
        }
        /// <summary>
        /// Sets exists[i] to whether the local path of files[i] matches any stored path, so exists
        /// must be at least as long as files. All stored paths are fetched in one query and then
        /// compared in memory through StringDP.DoesStringMatchAnyInArray.
        /// </summary>
        public static void DoesFilesExistZalriViaMachineControl(FileStruct[] files, ref bool[] exists) {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                     ConnectionStringZalriViaOfficeDatabase)) {
                dpOfficeConnection.Open();

                using (SqlCommand command = new SqlCommand(@"GetLocalPathWithFileNameMachineControl",
                        dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;

                    ArrayList fileList = new ArrayList();
                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            fileList.Add(reader.GetString(0));
                        }
                        reader.Close();
                    }
                    string[] localPaths = (string[])fileList.ToArray(typeof(string));
                    for (int i = 0; i < files.Length; i++) {
                        exists[i] = StringDP.DoesStringMatchAnyInArray(files[i].LocalPathWithFileName,
                            localPaths);
                    }
                }
                dpOfficeConnection.Close();
            }
        }

        /// <summary>
        /// Uploads one office update package, choosing the regular Windows or Windows CE procedure
        /// by regularWindows. It sends the file bytes together with the main file's version as a
        /// string.
        /// </summary>
        public static void InsertOfficeUpdate(Version mainFileVersion, string filePath, bool regularWindows) {
            string sqlString = "InsertRegularWindowsSoftwareUpdateThroughZalriViaOffice";
            if (!regularWindows) {
                sqlString = "InsertWindowsCESoftwareUpdateThroughZalriViaOfficeNew";
            }
            using (SqlConnection remoteDatabaseConnection =
                        new SqlConnection(RemoteDatabaseStrings.
                        ConnectionStringZalriViaOfficeDatabase)) {
                using (SqlCommand command = new SqlCommand(sqlString)) {
                    command.Parameters.Add("@VALVersionNumber", System.Data.SqlDbType.NVarChar).
                        Value = mainFileVersion.ToString();
                    command.Parameters.Add("@ValPhysicalFile", System.Data.SqlDbType.Image).
                        Value = FileMethods.ReadAllBytes(filePath);
                    command.Connection = remoteDatabaseConnection;
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    remoteDatabaseConnection.Open();
                    command.ExecuteNonQuery();
                }
                remoteDatabaseConnection.Close();
            }
        }

        /// <summary>
        /// Scans every row of the chosen procedure, keeps the greatest version, and sets updateID
        /// to that row's ID from column 0. Versions compare numerically, so rows (5, "1.2"), (7,
        /// "1.10"), (9, "1.10") return 1.10 with ID 7, because the strict comparison keeps the
        /// first of equal versions. If no version exceeds 0.0, updateID keeps the value the caller
        /// passed in.
        /// </summary>
        public static Version GetNewestVersionNumberForUpdateThroughDPOffice(ref long updateID, bool regularWindows) {
            string sqlString = "GetVersionNumbersRegularWindowsForUpdateThroughDPOffice";
            if (!regularWindows) {
                sqlString = "GetVersionNumbersWindowsCEForUpdateThroughDPOfficeNew";
            }

            // Starting at 0.0 makes any stored version with a nonzero part newer.
            Version newestVersion = new Version(0, 0);
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.
                      ConnectionStringZalriViaOfficeDatabase)) {
                dpOfficeConnection.Open();

                using (SqlCommand command =
                        new SqlCommand(sqlString, dpOfficeConnection)) {
                    command.CommandType = CommandType.StoredProcedure;

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            Version currentVersion = new Version(reader.GetString(1));
                            if (newestVersion < currentVersion) {
                                updateID = reader.GetInt64(0);
                                newestVersion = currentVersion;
                            }
                        }
                    }
                }
                dpOfficeConnection.Close();
            }
            return newestVersion;
        }
    }
}
