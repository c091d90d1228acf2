namespace ZalriVia.Data.RemoteStorage
{
    #region Using



    using ZalriVia.Business.Entities;
    using ZalriVia.Common.Logging;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Class for position system.
    /// </summary>
    public class PositionSystemOperations
    {
        #region Position Systems

        /// <summary>
        /// Retrieves the position system for the id specified by the input PositionSystemID 
        /// from the ZalriVia Office database.
        /// </summary>
        /// <param name="positionSystemID">Position system id for the position system to retrieve.</param>
        /// <param name="dPOfficeConnection">Connection to the DP office database</param>
        /// <returns>The PositionSystemClass containing values for the supplied position system id. 
        /// May return an empty position system when there are no position systems with the id.</returns>
        public static PositionSystemClass GetPositionSystemFromID(long positionSystemID, SqlConnection dPOfficeConnection)
        {
            // The ID is set before the query, so a caller always gets back the requested ID even
            // when no row matches and every other field keeps its default.
            PositionSystemClass returnPositionSystem = new PositionSystemClass();
            returnPositionSystem.ID = positionSystemID;


            // The connection must already be open; this method neither opens nor closes it, so the
            // caller owns its lifetime.
            using (SqlCommand sqlCommand = new SqlCommand("GetPositionSystemFromID", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@VALID", SqlDbType.BigInt).Value = positionSystemID;
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    // If the procedure returns several rows, each one overwrites the fields and
                    // only the last row's values remain.
                    while (reader.Read())
                    {
                        returnPositionSystem.CurrentDeviceOnUnitName = reader.GetString(0);
                        returnPositionSystem.LastUnitID = reader.GetInt64(1);
                        returnPositionSystem.LastUserID = reader.GetInt64(2);
                        // Column 3 is read as a 16-bit integer, so the database column must be
                        // smallint; a different type makes GetInt16 throw an InvalidCastException.
                        returnPositionSystem.TypeOfPositionSystem = (PositionSystemClass.TypeOfPositionSystemEnum)reader.GetInt16(3);
                        returnPositionSystem.LastUserName = reader.GetString(4);
                        // The columns are read in the order 7, 6, 5. A null timestamp becomes
                        // DateTime.MinValue (0001-01-01) rather than null, so callers test for
                        // that value to spot a missing time.
                        if (!reader.IsDBNull(7))
                        {
                            returnPositionSystem.LastCommunicated = new DateTimeDP(reader.GetDateTime(7));
                        }
                        else
                        {
                            returnPositionSystem.LastCommunicated = new DateTimeDP(new DateTime());
                        }
                        if (!reader.IsDBNull(6))
                        {
                            returnPositionSystem.LastDocumentationChanged = reader.GetDateTime(6);
                        }
                        else
                        {
                            returnPositionSystem.LastDocumentationChanged = new DateTime();
                        }
                        if (!reader.IsDBNull(5))
                        {
                            returnPositionSystem.LastSyncedDocumentation = reader.GetDateTime(5);
                        }
                        else
                        {
                            returnPositionSystem.LastSyncedDocumentation = new DateTime();
                        }

                        // A null longitude in column 8 is taken to mean that no position has been
                        // reported yet. Columns 9 to 17 are then skipped, and this block assumes
                        // that columns 9 to 16 are non-null whenever column 8 is set.
                        if (!reader.IsDBNull(8))
                        {
                            returnPositionSystem.LongitudeGNSS = reader.GetDouble(8);
                            returnPositionSystem.LatitudeGNSS = reader.GetDouble(9);
                            returnPositionSystem.EllipsoidalHeightGNSS = reader.GetDouble(10);
                            // The Version constructor throws on a string that isn't in
                            // major.minor[.build[.revision]] form, for example "5.2.1", so a
                            // malformed value here aborts the whole read.
                            returnPositionSystem.SoftwareVersion = new Version(reader.GetString(12));
                            returnPositionSystem.GnssType = (PositionSystemClass.GNSSTypeEnum)reader.GetByte(13);
                            // The fix type (column 11) is read after the columns 12 and 13 that
                            // follow it in the row, which is harmless because the data reader
                            // allows random column access by default.
                            returnPositionSystem.FixType = (PositionSystemClass.FixTypeEnum)reader.GetByte(11);
                            returnPositionSystem.MovedSinceRestart = reader.GetByte(14);
                            returnPositionSystem.MovedThisDate = reader.GetByte(15);
                            returnPositionSystem.MovedLastSyncPeriod = reader.GetByte(16);
                            // Only this count gets an explicit null check inside the block, where
                            // a null becomes 0.
                            if (!reader.IsDBNull(17))
                            {
                                returnPositionSystem.NumberOfMovedAddedToday = reader.GetInt32(17);
                            }
                            else
                            {
                                returnPositionSystem.NumberOfMovedAddedToday = 0;
                            }
                        }
                    }
                }
            }

            return returnPositionSystem;
        }

        #endregion

        /// <summary>
        /// Get the file history (names and last upload occations) of all machine backup files for a given machine
        /// (determined by the coordinator serial number).
        /// </summary>
        /// <param name="coordinatorSerial">The coordinator serial of the machine to show file histories for here.</param>
        /// <param name="fileName">The filename of the requested file. E.g. for configuration files it could be ConfigInfo101.xml</param>
        /// <param name="dPOfficeConnection">The connection to the database.</param>
        /// <returns>An array of The file informations of the file that matches the supplied paramters.</returns>
        public static FileInfoClass[] GetFileHistoryMachine(long coordinatorSerial, string fileName, SqlConnection dPOfficeConnection)
        {
            // No match gives an empty array, not null.
            List<FileInfoClass> returnFileInfos = new List<FileInfoClass>();

            using (SqlCommand sqlCommand = new SqlCommand("GetBackupFileSingleMachine", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@VALCoordinatorSerialNumber", SqlDbType.BigInt).Value = coordinatorSerial;
                sqlCommand.Parameters.Add("@VALFileName", SqlDbType.NVarChar).Value = fileName;

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        FileInfoClass fileInfo = new FileInfoClass();
                        fileInfo.ID = reader.GetInt64(0);
                        fileInfo.TimeUpLoaded = reader.GetDateTime(1);
                        fileInfo.UserIDOfUploader = reader.GetInt64(2);
                        // The file name is not read back from the reader, so every entry carries
                        // the name that was passed in.
                        fileInfo.FileName = fileName;
                        returnFileInfos.Add(fileInfo);
                    }
                }
            }

            return returnFileInfos.ToArray();
        }


        /// <summary>
        /// Gets the byte array for a document specified by its BackUpID which is 
        /// a unique identifier for a given backup file.
        /// </summary>
        /// <param name="fileInfo">A reference to a FileInfoClass specifying exactly which document to bring from the server. 
        /// The corresponding row in the database table could be referenced by ID attribute of the file info.</param>
        /// <param name="dPOfficeConnection">Connection to the database.</param>
        /// <returns>The byte array containing the file or an empty array if the file could not be found.</returns>
        public static byte[] GetByteArrayBackUpFile(ref FileInfoClass fileInfo, SqlConnection dPOfficeConnection)
        {
            // This starts as an empty array, so a missing file gives zero bytes rather than null,
            // as the summary promises.
            byte[] fileBuffer = new byte[0];
            using (SqlCommand sqlCommand = new SqlCommand("GetByteArrayBackUpFile", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // Both the ID and the name are sent, so the fileInfo passed in must have both set.
                // Although the parameter is passed by ref, it is only read here.
                sqlCommand.Parameters.Add("@VALBackUpID", SqlDbType.BigInt).Value = fileInfo.ID;
                sqlCommand.Parameters.Add("@VALFileName", SqlDbType.NVarChar).Value = fileInfo.FileName;
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    // When several rows come back, the last row's contents win.
                    while (reader.Read())
                    {
                        // The content is read from column 0. A fresh progress watcher is made for
                        // each call and is never exposed, so callers cannot watch progress.
                        fileBuffer = SQLHelperMethods.ReadImageSQL(reader, 0, new ProgressWatcher(), 0);
                    }
                }
            }

            return fileBuffer;            
        }
        
    }
}
