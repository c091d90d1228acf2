/*
 * Wraps stored procedure calls on the office database for code lists (documentation setups and
 * their rows) and for benchmark accuracies and benchmarks. Methods without a SqlConnection
 * parameter open their own connection from RemoteDatabaseStrings and dispose it before returning.
 * Methods that take a SqlConnection expect it to be open already and leave it open, so callers can
 * chain several reads on one connection. Saving a code list is a fixed sequence: clear the old
 * columns or create a new setup to get its ID, then insert every row under that ID. The machine
 * lookup falls back from a site link to a machine link to the company's first accuracy, or inserts
 * a new accuracy, and then records a link.
 */
namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using ClassDefinitions;
    using RentaDex.TimeDP;

    /// <summary>
    /// Holds no fields, and every member is static, so no state carries over between calls and no
    /// instance is needed.
    /// </summary>
    public class DocumentationOperations
    {
        /// <summary>
        /// Checks if there already exist a documentation setup with the specified name
        /// </summary>
        /// <param name="companyID">CompanyID</param>
        /// <param name="name">the name to check if it exist</param>
        /// <returns>True if it exist</returns>
        public static bool DoesNameExist(long companyID, string name)
        {
            // Stays false when the procedure returns no rows, or only rows whose count is zero.
            bool doesNameExist = false;

            // Create Connection
            using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("DoesDocumentationNameExist", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Opening before the parameters are added is harmless, because parameters are
                    // only sent when the command executes.
                    conn.Open();
                    sqlCommand.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;
                    sqlCommand.Parameters.Add("@VALDocumentationName", SqlDbType.NVarChar).Value = name;
                    using (var sqlReader = sqlCommand.ExecuteReader())
                    {
                        // Any row with a positive first column sets the flag, and later rows never
                        // clear it; rows of 0 then 2 give true. The first column must be a 32-bit
                        // integer, or GetInt32 throws.
                        while (sqlReader.Read())
                        {
                            if (sqlReader.GetInt32(0) > 0)
                            {
                                doesNameExist = true;
                            }
                        }
                    }
                }
            }

            return doesNameExist;
        }

        /// <summary>
        /// Inserting a new or updating a existing codelist
        /// </summary>
        /// <param name="companyID">CompanyID the codelist belong to</param>
        /// <param name="codeListClassToSave">the codelist to save</param>
        /// <param name="newCodeList">is this a new codelist</param>
        public static void InsertOrUpdateCodeList(long companyID, CodeListClass codeListClassToSave, bool newCodeList)
        {
            // Insert new codelist
            if (!newCodeList)
            {
                // An existing setup keeps its ID, but its old columns are removed first, so the
                // rows inserted below replace them instead of adding to them.
                DeleteDocumentationColumns(codeListClassToSave.ID);
            }
            else
            {
                // The new ID comes from the database's output parameter and is written back into
                // the caller's object, so the caller sees the assigned ID after this method
                // returns.
                codeListClassToSave.ID = CreateNewDocumentationSetup(codeListClassToSave.Name, companyID);
            }

            // Runs in both branches and depends on the ID set above. Each step uses its own
            // connection and there is no shared transaction, so if this insert fails, the earlier
            // delete or new setup stays in place.
            InsertDocumentationSetupColumns(codeListClassToSave);
        }

        /// <summary>
        /// Saving all codelists to the Database
        /// </summary>
        /// <param name="codeListClassToSave">the codelist whose columns are saved</param>
        private static void InsertDocumentationSetupColumns(CodeListClass codeListClassToSave)
        {
            // One connection and one command serve every row, so the setup costs a single
            // connection however many rows it has.
            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("InsertDocumentationSetupColumns", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // The setup ID is the same for every row and is bound once. The other
                    // parameters are only declared here and get their values on each pass of the
                    // loop.
                    sqlCommand.Parameters.Add("@VALDocumentationSetupID", SqlDbType.BigInt).Value = codeListClassToSave.ID;
                    sqlCommand.Parameters.Add("@VALCategory", SqlDbType.NVarChar);
                    sqlCommand.Parameters.Add("@ValDescription", SqlDbType.NVarChar);
                    sqlCommand.Parameters.Add("@ValCode", SqlDbType.NVarChar);
                    sqlCommand.Parameters.Add("@VALDocumentationType", SqlDbType.SmallInt);
                    sqlCommand.Parameters.Add("@VALUserComment", SqlDbType.NVarChar);
                    conn.Open();
                    // An empty CodeLists collection executes nothing. After a delete, that leaves
                    // the setup with no columns.
                    for (int i = 0; i < codeListClassToSave.CodeLists.Count; i++)
                    {
                        sqlCommand.Parameters["@VALCategory"].Value = codeListClassToSave.CodeLists[i].Category;
                        sqlCommand.Parameters["@ValDescription"].Value = codeListClassToSave.CodeLists[i].Description;
                        sqlCommand.Parameters["@ValCode"].Value = codeListClassToSave.CodeLists[i].Code;
                        // The enum is narrowed to a short to match the SmallInt column.
                        // Convert.ToInt16 throws OverflowException if the underlying value is
                        // outside -32768 to 32767.
                        sqlCommand.Parameters["@VALDocumentationType"].Value = Convert.ToInt16(codeListClassToSave.CodeLists[i].TypeOfDocumentation);
                        sqlCommand.Parameters["@VALUserComment"].Value = codeListClassToSave.CodeLists[i].UserComments;
                        // One round trip per row, so a list of 3 rows executes the procedure 3
                        // times. A failure on row 2 leaves row 1 stored.
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Saving the new site specific codelist to the database
        /// </summary>
        /// <param name="name">Name of the codelist</param>
        /// <param name="companyID">CompanyID the codelist belong til</param>
        /// <returns>The id of the new codelist</returns>
        private static long CreateNewDocumentationSetup(string name, long companyID)
        {
            // Only returned as 0 if the command never completes the conversion below, because an
            // exception propagates instead of returning.
            long idOfInsertion = 0;

            using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("CreateNewDocumentationSetup", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VAlName", SqlDbType.NVarChar).Value = name;
                    sqlCommand.Parameters.Add("@ValCompanyIDOwner", SqlDbType.BigInt).Value = companyID;

                    // Declared as an output parameter so the procedure can hand back the identity
                    // of the row it created.
                    sqlCommand.Parameters.Add("@VALIdOfInsertion", SqlDbType.BigInt);
                    sqlCommand.Parameters["@VALIdOfInsertion"].Direction = ParameterDirection.Output;

                    sqlCommand.ExecuteNonQuery();

                    // Output values are only filled in once the command has finished, so this read
                    // must come after ExecuteNonQuery. A DBNull value makes Convert.ToInt64 throw.
                    idOfInsertion = Convert.ToInt64(sqlCommand.Parameters["@VALIdOfInsertion"].Value);
                }
            }

            return idOfInsertion;
        }

        /// <summary>
        /// Delete all columns in the selected documentation setup
        /// </summary>
        /// <param name="documentationID">Selected documentationSetup that you want to delete
        /// </param>
        private static void DeleteDocumentationColumns(long documentationID)
        {
            using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("DeleteDocumentationColumns", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    // The same setup ID is used right afterwards by
                    // InsertDocumentationSetupColumns, when it is called from
                    // InsertOrUpdateCodeList.
                    sqlCommand.Parameters.Add("@VALID", SqlDbType.BigInt).Value = documentationID;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Getting all codelists from a company
        /// </summary>
        /// <param name="companyID">CompanyID</param>
        /// <returns>All codelists from specified company</returns>
        public static CodeListClass[] GetAllCodeLists(long companyID)
        {
            // A single open connection is shared by the header query and every per-list fetch
            // below.
            using (var dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dPOfficeConnection.Open();
                // This first pass returns only headers (ID, name, owner, last change), with no
                // rows.
                CodeListClass[] returnCodeLists = GetAllCodeLists(companyID, dPOfficeConnection);

                // Each header is replaced by the full list from GetCodeListFromID, so 4 headers
                // cost 1 + 4 queries. The reader from the first query is already disposed at this
                // point. That matters because one connection cannot run a second command while a
                // reader is still open, unless multiple active result sets are enabled.
                for (int i = 0; i < returnCodeLists.Length; i++)
                {
                    returnCodeLists[i] = GetCodeListFromID(returnCodeLists[i].ID, dPOfficeConnection);
                }

                // Returning inside the using block still disposes the connection after the array
                // has been built.
                return returnCodeLists;
            }
        }

        /// <summary>
        /// Getting all codelists from a company
        /// </summary>
        /// <param name="companyID">CompanyID</param>
        /// <param name="dPOfficeConnection">the connection to the database</param>
        /// <returns>All codelists from specified company</returns>
        public static CodeListClass[] GetAllCodeLists(long companyID, SqlConnection dPOfficeConnection)
        {
            // The caller must supply an open connection; this method neither opens nor closes it.
            List<CodeListClass> returnCodeLists = new List<CodeListClass>();

            using (var sqlCommand = new SqlCommand("GetAllDocumentationSetups", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = companyID;

                using (var sqlReader = sqlCommand.ExecuteReader())
                {
                    while (sqlReader.Read())
                    {
                        // Column order is 0 ID, 1 name, 2 owner company ID, 3 last-changed time.
                        // Only header fields are set, and the rows are filled elsewhere.
                        CodeListClass codeList = new CodeListClass(sqlReader.GetInt64(0));
                        codeList.CompanyIDOwner = sqlReader.GetInt64(2);
                        codeList.Name = sqlReader.GetString(1);
                        // GetDateTime throws if the column is NULL, so every setup needs a
                        // last-changed value.
                        codeList.LastChanged = new DateTimeDP(sqlReader.GetDateTime(3));
                        returnCodeLists.Add(codeList);
                    } 
                }
            }

            // No matching rows give an empty array, never null.
            return returnCodeLists.ToArray();
        }

        /// <summary>
        /// Does the site use a specified codelist
        /// </summary>
        /// <param name="siteID">ID of the site</param>
        /// <param name="dPOfficeConnection">connection to the database</param>
        /// <returns>Returns wether or not the site use a codelist</returns>
        public static bool UseCodeList(long siteID, SqlConnection dPOfficeConnection)
        {
            // Uses the same count pattern as DoesNameExist, and stays false when no row has a
            // positive first column.
            bool useCodeList = false;

            using (var sqlCommand = new SqlCommand("UseCodeList", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@ValSiteId", SqlDbType.BigInt).Value = siteID;

                using (var sqlReader = sqlCommand.ExecuteReader())
                {
                    while (sqlReader.Read())
                    {
                        // A single positive row is enough to set the flag, and a later zero row
                        // does not reset it.
                        if (sqlReader.GetInt32(0) > 0)
                        {
                            useCodeList = true;
                        }
                    }
                }
            }

            return useCodeList;
        }

        /// <summary>
        /// Checks if there is a newer codelist for a site
        /// </summary>
        /// <param name="siteID">ID of the site</param>
        /// <param name="utcTimeUpdated">UTC timeupdated that you want to check against</param>
        /// <param name="dPOfficeConnection">connection to the database</param>
        /// <returns>Bool returns true if there is a newer codelist</returns>
        public static bool IsThereANewerCodeList(long siteID, DateTime utcTimeUpdated, SqlConnection dPOfficeConnection)
        {
            // Stays false when the procedure returns no row for the site.
            bool returnBool = false;

            using (var sqlCommand = new SqlCommand("GetCodeListChanged", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@ValSiteId", SqlDbType.BigInt).Value = siteID;

                using (var sqlReader = sqlCommand.ExecuteReader())
                {
                    // Each row overwrites the result, so only the last row decides.
                    while (sqlReader.Read())
                    {
                        DateTime timeChanged = sqlReader.GetDateTime(0);

                        // The comparison is strict: 10:00 against a change at 10:05 gives true,
                        // but equal times give false. DateTime comparison ignores Kind, so both
                        // values must be UTC for the result to mean anything.
                        returnBool = utcTimeUpdated < timeChanged;
                    }
                }
            }

            return returnBool;
        }

        /// <summary>
        /// Gets the codelist specified for a site
        /// </summary>
        /// <param name="siteID">ID of the site</param>
        /// <param name="dPOfficeConnection">connection to the database</param>
        /// <returns>Returns the codelist if found, if not found it will return a null codelist</returns>
        public static CodeListClass GetCodeListFromSite(long siteID, SqlConnection dPOfficeConnection)
        {
            // This placeholder is returned unchanged when the site has no code-list row; it has ID
            // IdWhenNotSet and no rows.
            CodeListClass codeList = new CodeListClass(ClassDefinitions.CodeListClass.IdWhenNotSet);
            bool useCodeList = false;
            long codeListID = 0;

            using (var sqlCommand = new SqlCommand("GetCodeList", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = siteID;
                using (var sqlReader = sqlCommand.ExecuteReader())
                {
                    // Any row at all means the site has a list. If several rows come back, the
                    // last ID wins.
                    while (sqlReader.Read())
                    {
                        codeListID = sqlReader.GetInt64(0);
                        useCodeList = true;
                    }
                }
            }

            // The reader above has been disposed by now, so the second query can run on the same
            // connection.
            if (useCodeList)
            {
                // If GetCodeListFromID finds no header, the result is again a placeholder with
                // IdWhenNotSet.
                codeList = GetCodeListFromID(codeListID, dPOfficeConnection);
            }

            return codeList;
        }

        /// <summary>
        /// Gets the codelist with the specified ID
        /// </summary>
        /// <param name="codeListID">ID of the codelist</param>
        /// <param name="dPOfficeConnection">connection to the database</param>
        /// <returns>Returns the codelist if found, if not found it will return a null codelist</returns>
        public static CodeListClass GetCodeListFromID(long codeListID, SqlConnection dPOfficeConnection)
        {
            // Starts as a placeholder so that an unknown ID still returns an object rather than
            // null.
            var returnCodeList = new CodeListClass(CodeListClass.IdWhenNotSet);

            using (var sqlCommand = new SqlCommand("GetCodeListFromID", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@VALCodeListID", SqlDbType.BigInt).Value = codeListID;

                using (var sqlReader = sqlCommand.ExecuteReader())
                {
                    // The first result set is the header. The last row wins, and with no rows the
                    // placeholder keeps IdWhenNotSet.
                    while (sqlReader.Read())
                    {
                        returnCodeList = new CodeListClass(sqlReader.GetInt64(0));
                        returnCodeList.CompanyIDOwner = sqlReader.GetInt64(2);
                        returnCodeList.Name = sqlReader.GetString(1);
                        returnCodeList.LastChanged = new DateTimeDP(sqlReader.GetDateTime(3));
                    }

                    // Moves to the second result set, which holds the list's rows. Rows are still
                    // added to the placeholder even when no header was read.
                    sqlReader.NextResult();

                    // Getting the rows of the codelist
                    while (sqlReader.Read())
                    {
                        // Column order is 0 category, 1 description, 2 code, 3 smallint type, 4
                        // user comment. GetString throws on NULL, so every text column must hold a
                        // value.
                        CodeListClass.SingleCodeList singleCodeList = new CodeListClass.SingleCodeList();
                        singleCodeList.Category = sqlReader.GetString(0);
                        singleCodeList.Description = sqlReader.GetString(1);
                        singleCodeList.Code = sqlReader.GetString(2);
                        // The smallint is widened to int and cast to the enum. C# accepts any
                        // number in that cast, including ones without a named member.
                        singleCodeList.TypeOfDocumentation = (CodeListClass.TypeOfDocumentation)Convert.ToInt32(
                            sqlReader.GetInt16(3));
                        singleCodeList.UserComments = sqlReader.GetString(4);

                        // Rows are appended in the order the procedure returns them.
                        returnCodeList.Add(singleCodeList);
                    } 
                }
            }

            return returnCodeList;
        }

        /// <summary>
        /// Gets the codelist ID specified for a site
        /// </summary>
        /// <param name="siteID">ID of the site</param>
        /// <param name="dPOfficeConnection">connection to the database</param>
        /// <returns>Returns the codelist ID if found, if not found it will return 0</returns>
        public static long GetCodeListID(long siteID, SqlConnection dPOfficeConnection)
        {
            // Stays 0 when the site has no row. If several rows come back, the last ID wins.
            long returnID = 0;

            using (var sqlCommand = new SqlCommand("GetCodeListID", dPOfficeConnection))
            {
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = siteID;
                using (var sqlReader = sqlCommand.ExecuteReader())
                {
                    while (sqlReader.Read())
                    {
                        returnID = sqlReader.GetInt64(0);
                    }
                }
            }

            return returnID;
        }

        /// <summary>
        /// Gets the benchmark accuracy list for the specified company
        /// </summary>
        /// <param name="companyID">the company you want the benchmark accuracy for</param>
        /// <returns>returns all benchmarks for the specified company</returns>
        public static BenchmarkAccuracyClass[] GetBenchmarkAccuracys(long companyID)
        {
            // Uses its own connection, even when called from a method that already holds one.
            var returnBenchmarkAccuracys = new List<BenchmarkAccuracyClass>();

            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("GetBenchmarkAccuracys", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VAlCompanyID", SqlDbType.BigInt).Value = companyID;
                    using (var sqlReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlReader.Read())
                        {
                            // The empty name is a placeholder that is overwritten from column 1.
                            // CompanyID comes from the argument rather than from a column.
                            var newBenchmarkAccuracy = new BenchmarkAccuracyClass(string.Empty);
                            newBenchmarkAccuracy.CompanyID = companyID;
                            // Column order is 0 ID, 1 name, 2 approved horizontal, 3 approved
                            // vertical, 4 questionable horizontal, 5 questionable vertical.
                            newBenchmarkAccuracy.ID = sqlReader.GetInt64(0);
                            newBenchmarkAccuracy.Name = sqlReader.GetString(1);
                            newBenchmarkAccuracy.ApprovedHorisontal = sqlReader.GetDouble(2);
                            newBenchmarkAccuracy.ApprovedVertical = sqlReader.GetDouble(3);
                            newBenchmarkAccuracy.QuestionableHorisontal = sqlReader.GetDouble(4);
                            newBenchmarkAccuracy.QuestionableVertical = sqlReader.GetDouble(5);
                            returnBenchmarkAccuracys.Add(newBenchmarkAccuracy);
                        }
                    }
                }
            }

            return returnBenchmarkAccuracys.ToArray();
        }

        /// <summary>
        /// Gets the benchmark accuracy for a machine on a site.
        /// The benchmark accuracy is first fetched from the link between machine and site.
        /// If that does not give one of the company's benchmark accuracys it is fetched by the machine only.
        /// If that also fails the company's first benchmark accuracy is used.
        /// If the company has no benchmark accuracys a new one is inserted with the standard name.
        /// Finally a link between the machine, the site and the chosen benchmark accuracy is inserted.
        /// </summary>
        /// <param name="machineName">the machine name</param>
        /// <param name="site">the site</param>
        /// <param name="measuringDeviceID">the machine id</param>
        /// <param name="standardName">the name of the benchmarkaccuracy you want to set</param>
        /// <param name="dPOfficeConnection">a connection</param>
        /// <returns>the benchmark accuracy to use for the machine on the site</returns>
        public static BenchmarkAccuracyClass GetBenchmarkAccuracyFromMachineIDNameAndSiteID(
            string machineName,
            SiteClass site,
            long measuringDeviceID,
            string standardName,
            SqlConnection dPOfficeConnection)
        {
            // The company's accuracies are loaded first, through a separate connection. They
            // decide whether any ID found below is acceptable.
            var benchMarkAccuracyClasses = new List<BenchmarkAccuracyClass>();
            benchMarkAccuracyClasses.AddRange(GetBenchmarkAccuracys(site.CompanyID));
            // Starts from standardName and the site's company. This object is only stored as-is
            // when the company has no accuracies at all.
            var returnBenchmarkAccuracy = new BenchmarkAccuracyClass(standardName);
            returnBenchmarkAccuracy.CompanyID = site.CompanyID;
            var correctBenchmarkAccuracy = false;
            // With at least one company accuracy, the lookups below run, and index 0 is always
            // available as a last resort.
            if (benchMarkAccuracyClasses.Count > 0)
            {
                using (var sqlCommand = new SqlCommand("GetBenchmarkAccuracyFromMachineIDAndNameAndSiteID", dPOfficeConnection))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.Add("@VAlMachineName", SqlDbType.NVarChar).Value = machineName;
                    sqlCommand.Parameters.Add("@VAlMachineID", SqlDbType.BigInt).Value = measuringDeviceID;
                    sqlCommand.Parameters.Add("@VAlSiteID", SqlDbType.BigInt).Value = site.ID;
                    using (var sqlReader = sqlCommand.ExecuteReader())
                    {
                        // Unlike GetBenchmarkAccuracys, this column order is 0 approved
                        // horizontal, 1 approved vertical, 2 questionable vertical, 3 questionable
                        // horizontal, 4 name, 5 company ID, 6 ID. The last row wins.
                        while (sqlReader.Read())
                        {
                            correctBenchmarkAccuracy = true;
                            returnBenchmarkAccuracy.ID = sqlReader.GetInt64(6);
                            returnBenchmarkAccuracy.ApprovedHorisontal = sqlReader.GetDouble(0);
                            returnBenchmarkAccuracy.ApprovedVertical = sqlReader.GetDouble(1);
                            returnBenchmarkAccuracy.QuestionableVertical = sqlReader.GetDouble(2);
                            returnBenchmarkAccuracy.QuestionableHorisontal = sqlReader.GetDouble(3);
                            returnBenchmarkAccuracy.Name = sqlReader.GetString(4);
                            returnBenchmarkAccuracy.CompanyID = sqlReader.GetInt64(5);
                        }
                    }

                    // From here the flag means "the ID belongs to this company", not "a row was
                    // found". A link to an accuracy owned by another company is therefore
                    // rejected.
                    correctBenchmarkAccuracy = false;
                    // Linear search by ID over the company's accuracies.
                    for (int i = 0; i < benchMarkAccuracyClasses.Count; i++)
                    {
                        if (benchMarkAccuracyClasses[i].ID == returnBenchmarkAccuracy.ID)
                        {
                            correctBenchmarkAccuracy = true;
                            break;
                        }
                    }

                    // The second lookup ignores the site and matches on machine name and ID only.
                    // It reuses the same command object.
                    if (!correctBenchmarkAccuracy)
                    {
                        sqlCommand.CommandText = "GetBenchmarkAccuracyFromMachineIDAndName";
                        // Clearing is needed so the site parameter from the first query is not
                        // sent along with the second procedure.
                        sqlCommand.Parameters.Clear();
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.Add("@VAlMachineName", SqlDbType.NVarChar).Value = machineName;
                        sqlCommand.Parameters.Add("@VAlMachineID", SqlDbType.BigInt).Value = measuringDeviceID;
                        // The first reader is disposed by now, so this second reader can run on
                        // the same connection.
                        using (var sqlReader2 = sqlCommand.ExecuteReader())
                        {
                            while (sqlReader2.Read())
                            {
                                // Same column order as the first query. With no rows, the values
                                // from the first query stay and are checked again below.
                                returnBenchmarkAccuracy.ID = sqlReader2.GetInt64(6);
                                returnBenchmarkAccuracy.ApprovedHorisontal = sqlReader2.GetDouble(0);
                                returnBenchmarkAccuracy.ApprovedVertical = sqlReader2.GetDouble(1);
                                returnBenchmarkAccuracy.QuestionableVertical = sqlReader2.GetDouble(2);
                                returnBenchmarkAccuracy.QuestionableHorisontal = sqlReader2.GetDouble(3);
                                returnBenchmarkAccuracy.Name = sqlReader2.GetString(4);
                                returnBenchmarkAccuracy.CompanyID = sqlReader2.GetInt64(5);
                            }
                        }

                        // This check repeats the ownership test for whatever ID the second query
                        // left behind.
                        for (int i = 0; i < benchMarkAccuracyClasses.Count; i++)
                        {
                            if (benchMarkAccuracyClasses[i].ID == returnBenchmarkAccuracy.ID)
                            {
                                correctBenchmarkAccuracy = true;
                                break;
                            }
                        }
                    }
                }

                // Both link lookups failed to produce an ID owned by the company, so the company's
                // first accuracy in list order is used.
                if (!correctBenchmarkAccuracy)
                {
                    // The list is known to be non-empty here. The full record is re-read by ID on
                    // a new connection, which replaces the standardName-based object.
                    returnBenchmarkAccuracy = GetBenchmarkAccuracyFromID(benchMarkAccuracyClasses[0].ID);
                }
            }
            else
            {
                // The company has no accuracies, so one is inserted from the standardName object,
                // with whatever threshold values its constructor left. The new ID is kept for the
                // link below.
                returnBenchmarkAccuracy.ID = InsertBenchMarkAccuracy(returnBenchmarkAccuracy);
            }

            // Runs on every path, so each call records a machine, site and accuracy link, even
            // when the accuracy came from an existing site link. It uses its own connection.
            InsertLinkMeasuringDeviceBenchmarkAccuracy(machineName, site.ID, returnBenchmarkAccuracy.ID, measuringDeviceID);

            return returnBenchmarkAccuracy;
        }

        /// <summary>
        /// Gets the benchmark accuracy from it ID
        /// </summary>
        /// <param name="benchmarkAccuracyID">next to unique in the database</param>
        /// <returns>Returns the specified benchmark accuracys</returns>
        public static BenchmarkAccuracyClass GetBenchmarkAccuracyFromID(long benchmarkAccuracyID)
        {
            // With no matching row, the returned object keeps the empty name and constructor
            // defaults, and its ID is not set.
            var returnBenchmarkAccuracy = new BenchmarkAccuracyClass(string.Empty);

            // Create Connection
            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("GetBenchmarkAccuracyFromID", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VAlID", SqlDbType.BigInt).Value = benchmarkAccuracyID;
                    using (var sqlReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlReader.Read())
                        {
                            // The ID is taken from the argument, not read from a column.
                            returnBenchmarkAccuracy.ID = benchmarkAccuracyID;
                            returnBenchmarkAccuracy.ApprovedHorisontal = sqlReader.GetDouble(0);
                            returnBenchmarkAccuracy.ApprovedVertical = sqlReader.GetDouble(1);
                            returnBenchmarkAccuracy.QuestionableVertical = sqlReader.GetDouble(2);
                            returnBenchmarkAccuracy.QuestionableHorisontal = sqlReader.GetDouble(3);
                            returnBenchmarkAccuracy.Name = sqlReader.GetString(4);
                            returnBenchmarkAccuracy.CompanyID = sqlReader.GetInt64(5);
                        }
                    }
                }
            }

            return returnBenchmarkAccuracy;
        }

        /// <summary>
        /// Inserting a new or updating a existing benchmark
        /// </summary>
        /// <param name="benchMark">the benchmark to save</param>
        /// <param name="newBenchMark">is this a new benchmark</param>
        /// <param name="siteID">SiteID the benchmark belong to</param>
        public static void InsertOrUpdateBenchMarkAccuracy(BenchmarkClass benchMark, bool newBenchMark, long siteID)
        {
            // Insert new BenchMark
            if (newBenchMark)
            {
                // The site comes from the separate argument, not from the benchmark object.
                InsertNewBenchmark(benchMark, siteID);
            }
            else // Update existing BenchMark
            {
                // The update is matched by benchMark.ID, and siteID plays no part in this branch.
                UpdateBenchmark(benchMark);
            }
        }

        /// <summary>
        /// Update the information in a benchmark
        /// </summary>
        /// <param name="benchMark">Benchmark to update</param>
        private static void UpdateBenchmark(BenchmarkClass benchMark)
        {
            // Sends the benchmark's own CreatedByUserID as the user. UpdateBenchMark instead takes
            // the user ID as an argument and calls a differently parameterised procedure.
            using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlCommand = new SqlCommand("UpdateBenchmark2", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VAlBenchmarkID", SqlDbType.BigInt).Value = benchMark.ID;
                    sqlCommand.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = benchMark.Northing;
                    sqlCommand.Parameters.Add("@VAlEast", SqlDbType.Float).Value = benchMark.Easting;
                    sqlCommand.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = benchMark.Height;
                    sqlCommand.Parameters.Add("@VAlUserID", SqlDbType.BigInt).Value = benchMark.CreatedByUserID;
                    // Bool values map directly onto Bit parameters.
                    sqlCommand.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = benchMark.Official;
                    sqlCommand.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = benchMark.Name;
                    sqlCommand.Parameters.Add("@ValActive", SqlDbType.Bit).Value = benchMark.Active;
                    sqlCommand.ExecuteNonQuery();
                }
            } // End using conn
        }

        /// <summary>
        /// Insert a new benchmark to the database
        /// </summary>
        /// <param name="benchMark">Benchmark to insert</param>
        /// <param name="siteID">SiteID of the benchmark</param>
        private static void InsertNewBenchmark(BenchmarkClass benchMark, long siteID)
        {
            // Uses the siteID argument, whereas InsertBenchMark uses the object's SiteID property
            // with a different procedure and parameter names.
            using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("InsertNewBenchmark2", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VAlSiteID", SqlDbType.BigInt).Value = siteID;
                    sqlCommand.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = benchMark.Northing;
                    sqlCommand.Parameters.Add("@VAlEast", SqlDbType.Float).Value = benchMark.Easting;
                    sqlCommand.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = benchMark.Height;
                    sqlCommand.Parameters.Add("@VAlUserID", SqlDbType.BigInt).Value = benchMark.CreatedByUserID;
                    sqlCommand.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = benchMark.Official;
                    sqlCommand.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = benchMark.Name;
                    sqlCommand.Parameters.Add("@ValActive", SqlDbType.Bit).Value = benchMark.Active;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserting benchmarks
        /// </summary>
        /// <param name="benchMark">the benchmarks to save</param>
        /// <param name="siteID">SiteID the benchmark(s) belong to</param>
        public static void InsertBenchmarks(BenchmarkClass[] benchMark, long siteID)
        {
            // Create Connection
            using (SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // Calls the same procedure as InsertNewBenchmark, but opens one connection and
                // prepares one command for the whole array.
                using (var sqlCommand = new SqlCommand("InsertNewBenchmark2", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    // The parameters are declared once without values and filled for each element
                    // in the loop.
                    sqlCommand.Parameters.Add("@VAlSiteID", SqlDbType.BigInt);
                    sqlCommand.Parameters.Add("@VAlNorth", SqlDbType.Float);
                    sqlCommand.Parameters.Add("@VAlEast", SqlDbType.Float);
                    sqlCommand.Parameters.Add("@VAlHeight", SqlDbType.Float);
                    sqlCommand.Parameters.Add("@VAlUserID", SqlDbType.BigInt);
                    sqlCommand.Parameters.Add("@ValOfficial", SqlDbType.Bit);
                    sqlCommand.Parameters.Add("@ValName", SqlDbType.NVarChar);
                    sqlCommand.Parameters.Add("@ValActive", SqlDbType.Bit);
                    // An empty array opens the connection and executes nothing.
                    for (int i = 0; i < benchMark.Length; i++)
                    {
                        // Every element is stored under the same siteID, whatever its own SiteID
                        // property holds.
                        sqlCommand.Parameters["@VAlSiteID"].Value = siteID;
                        sqlCommand.Parameters["@VAlNorth"].Value = benchMark[i].Northing;
                        sqlCommand.Parameters["@VAlEast"].Value = benchMark[i].Easting;
                        sqlCommand.Parameters["@VAlHeight"].Value = benchMark[i].Height;
                        sqlCommand.Parameters["@VAlUserID"].Value = benchMark[i].CreatedByUserID;
                        sqlCommand.Parameters["@ValOfficial"].Value = benchMark[i].Official;
                        sqlCommand.Parameters["@ValName"].Value = benchMark[i].Name;
                        sqlCommand.Parameters["@ValActive"].Value = benchMark[i].Active;
                        // Each element is its own round trip with no shared transaction, so a
                        // failure partway leaves the earlier benchmarks inserted.
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Insert a new benchmark accuracy
        /// </summary>
        /// <param name="benchmarkAccuracyClass">The benchmark accuracy you want inserted</param>
        /// <returns>returns an newly created ID</returns>
        public static long InsertBenchMarkAccuracy(BenchmarkAccuracyClass benchmarkAccuracyClass)
        {
            // Only returned as 0 if execution never reaches the read below, because exceptions
            // propagate instead.
            long outputResult = 0;
            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("InsertBenchMarkAccuracy", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    // The Approved properties map to the procedure's Excellent parameters, and the
                    // values are in meters.
                    sqlCommand.Parameters.Add("@VALExcellentHorizontalInMeters", SqlDbType.Float).Value = benchmarkAccuracyClass.ApprovedHorisontal;
                    sqlCommand.Parameters.Add("@ValExcellentVerticalInMeters", SqlDbType.Float).Value = benchmarkAccuracyClass.ApprovedVertical;
                    sqlCommand.Parameters.Add("@ValQuestionableVerticalInmeters", SqlDbType.Float).Value = benchmarkAccuracyClass.QuestionableVertical;
                    sqlCommand.Parameters.Add("@ValQuestionableHorizontalInMeters", SqlDbType.Float).Value = benchmarkAccuracyClass.QuestionableHorisontal;
                    sqlCommand.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = benchmarkAccuracyClass.Name;
                    sqlCommand.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = benchmarkAccuracyClass.CompanyID;
                    // Add returns the new parameter, so its direction can be set in the same
                    // statement. The output receives the new row's ID.
                    sqlCommand.Parameters.Add("@VALId", SqlDbType.BigInt).Direction = ParameterDirection.Output;

                    sqlCommand.ExecuteNonQuery();

                    // Read after execution, once the output has been filled. A DBNull value makes
                    // Convert.ToInt64 throw.
                    outputResult = Convert.ToInt64(sqlCommand.Parameters["@VALId"].Value);
                }
            }

            return outputResult;
        }

        /// <summary>
        /// Updates a existing benchmarkaccuracy
        /// </summary>
        /// <param name="benchmarkAccuracyClass">the benchmark accuracy you want updated</param>
        public static void UpdateBenchMarkAccuracy(BenchmarkAccuracyClass benchmarkAccuracyClass)
        {
            // Sends the same six fields as InsertBenchMarkAccuracy plus the existing ID, and has
            // no output parameter, so nothing is returned.
            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("UpdateBenchMarkAccuracy", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@ValID", SqlDbType.Float).Value = benchmarkAccuracyClass.ID;
                    sqlCommand.Parameters.Add("@VALExcellentHorizontalInMeters", SqlDbType.Float).Value = benchmarkAccuracyClass.ApprovedHorisontal;
                    sqlCommand.Parameters.Add("@ValExcellentVerticalInMeters", SqlDbType.Float).Value = benchmarkAccuracyClass.ApprovedVertical;
                    sqlCommand.Parameters.Add("@ValQuestionableVerticalInmeters", SqlDbType.Float).Value = benchmarkAccuracyClass.QuestionableVertical;
                    sqlCommand.Parameters.Add("@ValQuestionableHorizontalInMeters", SqlDbType.Float).Value = benchmarkAccuracyClass.QuestionableHorisontal;
                    sqlCommand.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = benchmarkAccuracyClass.Name;
                    sqlCommand.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = benchmarkAccuracyClass.CompanyID;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserting a new benchmark
        /// </summary>
        /// <param name="benchmarkClass">the benchmark to save</param>
        public static void InsertBenchMark(BenchmarkClass benchmarkClass)
        {
            // Uses the object's SiteID and the @ValCreatedByUserID name expected by
            // InsertBenchMark2, unlike the InsertNewBenchmark2 calls, which pass @VAlUserID and a
            // separate site ID.
            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("InsertBenchMark2", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = benchmarkClass.SiteID;
                    sqlCommand.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = benchmarkClass.Northing;
                    sqlCommand.Parameters.Add("@VAlEast", SqlDbType.Float).Value = benchmarkClass.Easting;
                    sqlCommand.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = benchmarkClass.Height;
                    sqlCommand.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = benchmarkClass.Name;
                    sqlCommand.Parameters.Add("@ValCreatedByUserID", SqlDbType.BigInt).Value = benchmarkClass.CreatedByUserID;
                    sqlCommand.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = benchmarkClass.Official;
                    sqlCommand.Parameters.Add("@ValActive", SqlDbType.Bit).Value = benchmarkClass.Active;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Updating an existing benchmark
        /// </summary>
        /// <param name="benchmarkClass">the benchmark to save</param>
        /// <param name="userID">User ID</param>
        public static void UpdateBenchMark(BenchmarkClass benchmarkClass, long userID)
        {
            // Records the userID argument as the creator in place of
            // benchmarkClass.CreatedByUserID, and sends both the benchmark ID and its SiteID.
            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var sqlCommand = new SqlCommand("UpdateBenchMark2", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VAlNorth", SqlDbType.Float).Value = benchmarkClass.Northing;
                    sqlCommand.Parameters.Add("@VAlEast", SqlDbType.Float).Value = benchmarkClass.Easting;
                    sqlCommand.Parameters.Add("@VAlHeight", SqlDbType.Float).Value = benchmarkClass.Height;
                    sqlCommand.Parameters.Add("@ValName", SqlDbType.NVarChar).Value = benchmarkClass.Name;
                    sqlCommand.Parameters.Add("@ValOfficial", SqlDbType.Bit).Value = benchmarkClass.Official;
                    sqlCommand.Parameters.Add("@ValID", SqlDbType.BigInt).Value = benchmarkClass.ID;
                    sqlCommand.Parameters.Add("@ValSiteID", SqlDbType.BigInt).Value = benchmarkClass.SiteID;
                    sqlCommand.Parameters.Add("@ValCreatedByUserID", SqlDbType.BigInt).Value = userID;
                    sqlCommand.Parameters.Add("@ValActive", SqlDbType.Bit).Value = benchmarkClass.Active;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts a link between a machine, a site and a benchmark accuracy
        /// </summary>
        /// <param name="machineName">the machine name</param>
        /// <param name="siteID">the site ID</param>
        /// <param name="benchmarkAccuracyID">the benchmark accuracy ID</param>
        /// <param name="machineID">the machine ID</param>
        public static void InsertLinkMeasuringDeviceBenchmarkAccuracy(string machineName, long siteID, long benchmarkAccuracyID, long machineID)
        {
            // Opens its own connection, so a caller holding a connection (such as the machine
            // lookup above) still causes a second one. Each call executes the procedure once.
            using (var conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlCommand = new SqlCommand("InsertLinkMeasuringDeviceBenchmarkAccuracy", conn))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    sqlCommand.Parameters.Add("@VALMachineID", SqlDbType.BigInt).Value = machineID;
                    sqlCommand.Parameters.Add("@VALBenchmarkAccuracyID", SqlDbType.BigInt).Value = benchmarkAccuracyID;
                    sqlCommand.Parameters.Add("@VALMachineName", SqlDbType.NVarChar).Value = machineName;
                    sqlCommand.Parameters.Add("@VALSiteID", SqlDbType.BigInt).Value = siteID;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }
    }
}
