/*
 * Moves software-update files for machine control between the local disk and the office SQL Server
 * database, using only stored procedures. Reads open their own connection from the shared
 * connection string and load every row into memory before acting on it. Exports then write each
 * stored file under a caller-given root, while inserts and updates read the file bytes from disk
 * into an Image parameter. The insert and update methods run on a connection the caller supplies
 * and must open beforehand. The desktop-update methods choose between a regular Windows procedure
 * and a Windows CE procedure with a flag.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Utilities.Files;

#endregion

namespace ZalriVia.Data.RemoteStorage
    {
        public static class SoftwareUpdateOperationsZalriViaMachines
            {
                /// <summary>
                /// Downloads every stored machine-control file and writes it to disk under the
                /// given root. Each file's relative path and its bytes are collected first, and
                /// files are written only after the reader and connection are closed. If the query
                /// or a blob read fails partway, no file is written at all.
                /// </summary>
                public static void ExportMachineControlUpdate(string path, ProgressWatcher progressWatcher)
                    {
                        var localPathList = new ArrayList();
                        var byteArrayList = new ArrayList();
                        using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                connection.Open();
                                using (var sqlCommand = 
                                       new SqlCommand("GetLocalPathAndBytesSoftwareUpdateMachineControlFiles", 
                                                      connection))
                                    {
                                        sqlCommand.CommandType = CommandType.StoredProcedure;
                                        using (var sqlReader = 
                                               sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                                            {
                                                // One-based row number, passed with the progress
                                                // watcher so the blob read can report which file it
                                                // is on.
                                                var count = 0;
                                                // Under SequentialAccess, columns must be read in
                                                // ascending order, so the path in column 0 is read
                                                // before the blob in column 1. Swapping these two
                                                // reads would make the path unreadable.
                                                while (sqlReader.Read())
                                                    {
                                                        count++;
                                                        localPathList.Add(sqlReader.GetString(0));
                                                        byteArrayList.Add(SQLHelperMethods.ReadImageSQL(sqlReader, 
                                                                                                        1, 
                                                                                                        progressWatcher, 
                                                                                                        count));
                                                    }
                                            }
                                    }
                            }

                        // The two lists are filled in step, one entry per row, so index x in both
                        // arrays refers to the same file.
                        var localPathStrings = (string[])localPathList.ToArray(typeof(string));
                        var clientBytes = (byte[][])byteArrayList.ToArray(typeof(byte[]));
                        for (var x = 0; x < localPathStrings.Length; x++)
                            {
                                // The root and the stored path are joined by plain concatenation,
                                // so one of them must supply the separator. For example,
                                // "D:\Update\" plus "Bin\a.dll" gives "D:\Update\Bin\a.dll", while
                                // "D:\Update" plus the same path gives "D:\UpdateBin\a.dll".
                                File.WriteToFile(path + localPathStrings[x], clientBytes[x]);
                            }
                    }

                /// <summary>
                /// Deletes the stored entry that matches both the file name and the relative path
                /// of the given metadata. It uses its own connection, which is disposed, and so
                /// closed, when the method returns.
                /// </summary>
                public static void DeleteFileFromSoftwareUpdateMachineControl(FileMetaData fileMetaData)
                    {
                        using (var dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                using (var deleteZalriViaOfficeToolBoxUpdate = new SqlCommand("DeleteFileFromSoftwareUpdateMachineControl"))
                                    {
                                        deleteZalriViaOfficeToolBoxUpdate.CommandType = CommandType.StoredProcedure;
                                        deleteZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALFileName", 
                                                                                         SqlDbType.NVarChar).Value = fileMetaData.Name;
                                        deleteZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALLocalPathWithFileName", 
                                                                                         SqlDbType.NVarChar).Value = fileMetaData.LocalPathWithFileName;
                                        deleteZalriViaOfficeToolBoxUpdate.Connection = dPOfficeConnection;
                                        // The connection is opened only after the command is fully
                                        // built, so it stays open just for the single
                                        // ExecuteNonQuery.
                                        dPOfficeConnection.Open();
                                        deleteZalriViaOfficeToolBoxUpdate.ExecuteNonQuery();
                                    }
                            }
                    }

                /// <summary>
                /// Uploads one file and its metadata through the insert procedure. The connection
                /// belongs to the caller and must already be open, because this method never opens
                /// or closes it. That lets a caller run many inserts over one connection.
                /// </summary>
                public static void InsertSoftwareUpdateMachineControlFiles(FileMetaData fileMetaData, SqlConnection dPOfficeConnection)
                    {
                        using (var insertZalriViaOfficeToolBoxUpdate = new SqlCommand("InsertSoftwareUpdateMachineControlFiles"))
                            {
                                insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALName", 
                                                                                 SqlDbType.NVarChar).Value = fileMetaData.Name;
                                insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALLocalPathWithFileName", 
                                                                                 SqlDbType.NVarChar).Value = fileMetaData.LocalPathWithFileName;
                                insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALMainFile", 
                                                                                 SqlDbType.NVarChar).Value = fileMetaData.MainFile;
                                // Version numbers travel as text in Version.ToString form, which
                                // includes only the defined parts, so new Version(1, 2) is sent as
                                // "1.2".
                                insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALVersionNumber", 
                                                                                 SqlDbType.NVarChar).Value = fileMetaData.VersionNumber.ToString();
                                // The whole file at FullPath is read into memory here. If the file
                                // is missing or locked, the call throws before anything reaches
                                // the database.
                                insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALPhysicalFile", 
                                                                                 SqlDbType.Image).Value = System.IO.File.ReadAllBytes(fileMetaData.FullPath);
                                insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALVersionNumberMainFile", 
                                                                                 SqlDbType.NVarChar).Value = fileMetaData.VersionNumberMainFile.ToString();
                                insertZalriViaOfficeToolBoxUpdate.Connection = dPOfficeConnection;
                                insertZalriViaOfficeToolBoxUpdate.CommandType = CommandType.StoredProcedure;
                                insertZalriViaOfficeToolBoxUpdate.ExecuteNonQuery();
                            }
                    }

                /// <summary>
                /// Replaces the stored row for a file with the current bytes and metadata from
                /// disk. The flag is passed to the procedure as a bit, and the procedure decides
                /// what it does with it. As with the insert, the caller must supply an already open
                /// connection and keeps ownership of it.
                /// </summary>
                public static void UpdateSoftwareUpdateZalriViaMachineControlFiles(FileMetaData filesMetaData, 
                                                                                    bool updateVersionNumber, 
                                                                                    SqlConnection dPOfficeConnection)
                    {
                        using (var updateZalriViaOfficeToolBoxUpdateFiles = new SqlCommand("UpdateSoftwareUpdateMachineControlFiles"))
                            {
                                updateZalriViaOfficeToolBoxUpdateFiles.CommandType = CommandType.StoredProcedure;
                                updateZalriViaOfficeToolBoxUpdateFiles.Parameters.Add("@VALUpdateVersionNumber", 
                                                                                      SqlDbType.Bit).Value = updateVersionNumber;
                                updateZalriViaOfficeToolBoxUpdateFiles.Parameters.Add("@VALVersionNumberMainFile", 
                                                                                      SqlDbType.NVarChar).Value = filesMetaData.VersionNumberMainFile.ToString();
                                updateZalriViaOfficeToolBoxUpdateFiles.Parameters.Add("@VALMainFile", 
                                                                                      SqlDbType.NVarChar).Value = filesMetaData.MainFile;
                                updateZalriViaOfficeToolBoxUpdateFiles.Parameters.Add("@VALName", 
                                                                                      SqlDbType.NVarChar).Value = filesMetaData.Name;
                                updateZalriViaOfficeToolBoxUpdateFiles.Parameters.Add("@VALLocalPathWithFileName", 
                                                                                      SqlDbType.NVarChar).Value = filesMetaData.LocalPathWithFileName;
                                updateZalriViaOfficeToolBoxUpdateFiles.Parameters.Add("@VALVersionNumber", 
                                                                                      SqlDbType.NVarChar).Value = filesMetaData.VersionNumber.ToString();
                                updateZalriViaOfficeToolBoxUpdateFiles.Parameters.Add("@VALPhysicalFile", 
                                                                                      SqlDbType.Image).Value = System.IO.File.ReadAllBytes(filesMetaData.FullPath);
                                updateZalriViaOfficeToolBoxUpdateFiles.Connection = dPOfficeConnection;
                                updateZalriViaOfficeToolBoxUpdateFiles.ExecuteNonQuery();
                            }
                    }

                /// <summary>
                /// Loads the metadata of every stored machine-control file, without the file bytes,
                /// and replaces the caller's array with the result. If there are no rows, the
                /// caller gets an empty array rather than null.
                /// </summary>
                public static void GetAllSoftwareUpdateZalriViaMachineControlFiles(ref FileMetaData[] filesMetaData)
                    {
                        var metaDataList = new ArrayList();
                        using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                connection.Open();
                                using (var sqlCommand = 
                                       new SqlCommand("GetAllSoftwareUpdateMachineControlFiles", connection))
                                    {
                                        sqlCommand.CommandType = CommandType.StoredProcedure;
                                        using (var sqlReader = sqlCommand.ExecuteReader())
                                            {
                                                while (sqlReader.Read())
                                                    {
                                                        // The columns are read by position, so the procedure
                                                        // must return name, relative path, version, upload
                                                        // time, main-file flag and main-file version in that
                                                        // order. A NULL in any of these columns, or version
                                                        // text that Version cannot parse, throws and ends
                                                        // the whole load.
                                                        var metaData = new FileMetaData();
                                                        metaData.Name = sqlReader.GetString(0);
                                                        metaData.LocalPathWithFileName = sqlReader.GetString(1);
                                                        metaData.VersionNumber = new Version(sqlReader.GetString(2));
                                                        metaData.TimeUploaded = sqlReader.GetDateTime(3);
                                                        metaData.MainFile = sqlReader.GetBoolean(4);
                                                        metaData.VersionNumberMainFile = 
                                                            new Version(sqlReader.GetString(5));
                                                        metaDataList.Add(metaData);
                                                    }
                                            }
                                    }

                                connection.Close();
                            }

                        filesMetaData = (FileMetaData[])metaDataList.ToArray(typeof(FileMetaData));
                    }

                /// <summary>
                /// Returns the version text from the last row the procedure yields, or 0.0 if it
                /// yields no rows. With rows "1.0" and "2.1", the result is 2.1 because each row
                /// overwrites the previous one.
                /// </summary>
                public static Version GetVersionNumberForUsbUpdate()
                    {
                        var version = new Version(0, 0);
                        using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                connection.Open();
                                using (var sqlCommand = new SqlCommand("GetVersionNumberSoftwareUpdateZalriViaMachineControl"
                                                                       , connection))
                                    {
                                        sqlCommand.CommandType = CommandType.StoredProcedure;
                                        using (var sqlReader = sqlCommand.ExecuteReader())
                                            {
                                                while (sqlReader.Read())
                                                    {
                                                        version = new Version(sqlReader.GetString(0));
                                                    }
                                            }
                                    }

                                connection.Close();
                            }

                        return version;
                    }

                /// <summary>
                /// Marks exists[x] as true when the relative path of filesMetaData[x] exactly
                /// equals a stored path. The comparison is ordinal, so it is case-sensitive.
                /// Entries that do not match are never written, so the caller must start the array
                /// as all false and make it at least as long as filesMetaData, or an index
                /// exception occurs.
                /// </summary>
                public static void DoesFilesExistZalriViaMachineControl(FileMetaData[] filesMetaData, 
                                                                         ref bool[] exists)
                    {
                        using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                connection.Open();
                                using (var sqlCommand = new SqlCommand("GetLocalPathWithFileNameMachineControl", 
                                                                       connection))
                                    {
                                        sqlCommand.CommandType = CommandType.StoredProcedure;

                                        var paths = new ArrayList();
                                        using (var sqlDataReader = sqlCommand.ExecuteReader())
                                            {
                                                while (sqlDataReader.Read())
                                                    {
                                                        paths.Add(sqlDataReader.GetString(0));
                                                    }

                                                // All stored paths are buffered before comparing, so
                                                // the reader is already finished when the nested
                                                // loop runs.
                                                sqlDataReader.Close();
                                            }

                                        var pathsString = (string[])paths.ToArray(typeof(string));
                                        // Every metadata entry is compared against every stored
                                        // path, so the work is the product of the two counts, for
                                        // example 200 local files against 500 stored paths gives
                                        // 100,000 string comparisons.
                                        for (var x = 0; x < filesMetaData.Length; x++)
                                            {
                                                foreach (var s in pathsString)
                                                    {
                                                        if (s == filesMetaData[x].LocalPathWithFileName)
                                                            {
                                                                exists[x] = true;
                                                            }
                                                    }
                                            }
                                    }

                                connection.Close();
                            }
                    }

                /// <summary>
                /// Uploads one desktop-update package with its main-file version. The flag chooses
                /// the stored procedure, and the file at filePath is read fully into memory before
                /// the connection is opened.
                /// </summary>
                public static void InsertOfficeUpdate(Version mainFileVersion, 
                                                       string filePath, 
                                                       bool regularWindows)
                    {
                        var name = "InsertRegularWindowsSoftwareUpdateThroughZalriViaOffice";
                        // True selects the regular Windows procedure, and false selects the
                        // Windows CE one.
                        if (regularWindows == false)
                            {
                                name = "InsertWindowsCESoftwareUpdateThroughZalriViaOfficeNew";
                            }

                        using (var dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                using (var insertZalriViaOfficeToolBoxUpdate = new SqlCommand(name))
                                    {
                                        insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@VALVersionNumber", 
                                                                                         SqlDbType.NVarChar).Value = mainFileVersion.ToString();
                                        insertZalriViaOfficeToolBoxUpdate.Parameters.Add("@ValPhysicalFile", 
                                                                                         SqlDbType.Image).Value = System.IO.File.ReadAllBytes(filePath);
                                        insertZalriViaOfficeToolBoxUpdate.Connection = dPOfficeConnection;
                                        insertZalriViaOfficeToolBoxUpdate.CommandType = CommandType.StoredProcedure;
                                        dPOfficeConnection.Open();
                                        insertZalriViaOfficeToolBoxUpdate.ExecuteNonQuery();
                                    }

                                dPOfficeConnection.Close();
                            }
                    }

                /// <summary>
                /// Finds the newest update version returned by the chosen procedure and reports the
                /// ID of that row through updateID. Column 0 must hold a bigint ID and column 1 the
                /// version as text.
                /// </summary>
                public static Version GetNewestVersionNumberForUpdateThroughDPOffice(ref long updateID, 
                                                                                      bool regularWindows)
                    {
                        var name = "GetVersionNumbersRegularWindowsForUpdateThroughDPOffice";
                        if (regularWindows == false)
                            {
                                name = "GetVersionNumbersWindowsCEForUpdateThroughDPOfficeNew";
                            }

                        // Starting at 0.0 means a row with version 0.0 never replaces it. If no
                        // row is newer, updateID keeps whatever value the caller passed in, so the
                        // caller should check the returned version before trusting the ID.
                        var maxVersion = new Version(0, 0);
                        using (var connection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                connection.Open();
                                using (var sqlCommand = new SqlCommand(name, 
                                                                       connection))
                                    {
                                        sqlCommand.CommandType = CommandType.StoredProcedure;
                                        using (var sqlReader = sqlCommand.ExecuteReader())
                                            {
                                                while (sqlReader.Read())
                                                    {
                                                        var actVersion = new Version(sqlReader.GetString(1));
                                                        // Versions compare part by part, not as text. With
                                                        // rows (5, "1.9") and (7, "1.10"), the second wins
                                                        // because 10 is greater than 9, so updateID becomes
                                                        // 7. The strict comparison keeps the first of two
                                                        // equal versions.
                                                        if (maxVersion < actVersion)
                                                            {
                                                                updateID = sqlReader.GetInt64(0);
                                                                maxVersion = actVersion;
                                                            }
                                                    }
                                            }
                                    }

                                connection.Close();
                            }

                        return maxVersion;
                    }
            }
    }
