/*
 * Wraps stored procedures on a remote SQL Server database for sites, plan and documentation files,
 * benchmarks, site users, folder structures, accuracy report rules, position systems, correction
 * logs, debug uploads and plan comments, all as static methods with no shared fields. Methods that
 * take no connection build their own from RemoteDatabaseStrings, open it and dispose it; methods
 * that take a SqlConnection expect it already open and leave it open. Uploads read whole files
 * from disk into Image parameters, downloads stream Image columns through
 * SQLHelperMethods.ReadImageSQL, and the export methods write those bytes under a chosen folder.
 * Batches of IDs travel as one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ClassDefinitions;
using System.IO;

namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    /// <summary>
    /// Method geard toward getting base information and saving base information
    /// </summary>
    public class SiteOperations
    {
        #region Correction log methods

        /// <summary>
        /// Upload correction Log
        /// </summary>
        /// <param name="path">path to bytearray</param>
        /// <param name="coordinatorID">coordinatorserial</param>
        public static void UpLoadCorrectionLog(string path, long coordinatorID)
        {
            // The whole file is read into memory before any connection is made, so a missing or
            // unreadable file throws here and nothing reaches the database.
            byte[] physicalFile = ZalriViaIOMethods.FileMethods.ReadAllBytes(path);

            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // The command is created without a connection and gets one assigned just below; it
                // only needs one before Open and ExecuteNonQuery run.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("UpLoadCorrectionLog"))
                {

                    queryingCmd.Connection = openCon;
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    // The file bytes travel in a single Image parameter with no chunking, so the
                    // full file is sent in one call together with the coordinator ID.
                    queryingCmd.Parameters.Add("@ValPhysicalFile", System.Data.SqlDbType.Image).Value = physicalFile;
                    queryingCmd.Parameters.Add("@ValCoordinatorID", System.Data.SqlDbType.BigInt).Value = coordinatorID;
                    openCon.Open();
                    queryingCmd.ExecuteNonQuery();
                }

                openCon.Close();
            }
        }

        #endregion

        #region Plan methods

        /// <summary>
        /// Check if there is an updated plan on the remote database
        /// </summary>
        /// <param name="planID">ID of the plan</param>
        /// <param name="utcTimeOfUploading">The local time of uploading that will be compared</param>
        /// <param name="siteID">The siteID will be written in this siteID out parameter</param>
        /// <param name="dPOfficeConnection">Connection to zalrivia remote</param>
        /// <param name="isPlanDeleted">true if the plan is deleted</param>
        /// <returns>true if there is something new</returns>
        public static bool IsThereAnUpdatedPlan(long planID, DateTime utcTimeOfUploading, ref long siteID, System.Data.SqlClient.SqlConnection dPOfficeConnection , out bool isPlanDeleted)
        {
            // Both commands run on dPOfficeConnection, which must already be open, since neither
            // opens it. The result is true when the server copy was uploaded later than
            // utcTimeOfUploading, or when no file with planID remains. Example: a local upload
            // time of 10:00 against a server time of 10:05 gives true; 10:05 against 10:00 gives
            // false unless the plan is gone.
            bool toReturn = false;

            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetPlanUploadedTime", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                queryingCmd.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = planID;
                // If the procedure returns no row, toReturn stays false and siteID keeps the value
                // the caller passed in by ref; with several rows the last row decides both the
                // result and siteID.
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        DateTime uploaded = dataReaderForQueryOne.GetDateTime(0);
                        siteID = dataReaderForQueryOne.GetInt64(1);

                        // CompareTo below zero means the local time is earlier than the server
                        // upload time; equal times count as not updated. DateTime.CompareTo
                        // compares ticks only, so both values must be in the same time base for
                        // the result to mean anything.
                        if (utcTimeOfUploading.CompareTo(uploaded) < 0)
                        {
                            toReturn = true;
                        }
                        else
                        {
                            toReturn = false;
                        }
                    }
                }
            }

            int numberOfFilesWithId = 0;
            // This second command starts only after the first reader has been disposed by its
            // using block, because both share one connection and a SqlConnection serves one open
            // reader at a time unless multiple active result sets are enabled.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("NumberOfPlanFilesWithID", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                queryingCmd.Parameters.Add("@ValPlanID", System.Data.SqlDbType.BigInt).Value = planID;

                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        numberOfFilesWithId = dataReaderForQueryOne.GetInt32(0);
                    }
                }
            }
            // A count below one marks the plan as deleted; when the count query returns no row the
            // count stays zero, so an empty result also reports deletion. Deletion forces true,
            // overriding the time comparison so the caller sees the removal as a change.
            isPlanDeleted = numberOfFilesWithId < 1;
            if (isPlanDeleted)
            {
                toReturn = true;
            }

            return toReturn;
        }

        /// <summary>
        /// Delete plans from online server
        /// </summary>
        /// <param name="plansToDelete">The plans to delete</param>
        public static void DeleteDocumentation(ClassDefinitions.DocumentationClass[] plansToDelete)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // IDs are joined with commas and no spaces for the procedure to split: IDs 4, 7
                // and 9 give 4,7,9. An empty array produces an empty string, which is still sent
                // to the procedure.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < plansToDelete.Length; i++)
                {
                    sb.Append(plansToDelete[i].ID);
                    // The comma is added only between items, so the string never ends with a
                    // separator.
                    if (i < plansToDelete.Length - 1)
                    {
                        sb.Append(",");
                    }
                }
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("DeleteDocumentation", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    queryingCmd.Parameters.Add("@CommaSeperatedMultiVal", System.Data.SqlDbType.NVarChar).Value = sb.ToString();
                    // The connection is opened only after the ID list is built, so a null element
                    // in the array throws before any connection is opened.
                    openCon.Open();
                    queryingCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Delete plans on remote
        /// </summary>
        /// <param name="plansToDelete">The plans to delete</param>
        public static void DeletePlan(ClassDefinitions.PlanClass[] plansToDelete)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // Same comma joining as DeleteDocumentation, but the IDs come from PlanClass and
                // go to the DeletePlans procedure; two plans with IDs 3 and 8 send 3,8, and an
                // empty array sends an empty string.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < plansToDelete.Length; i++)
                {
                    sb.Append(plansToDelete[i].ID.ToString());
                    if (i < plansToDelete.Length - 1)
                    {
                        sb.Append(",");
                    }
                }


                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("DeletePlans", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    queryingCmd.Parameters.Add("@CommaSeperatedMultiVal", System.Data.SqlDbType.NVarChar).Value = sb.ToString();
                    openCon.Open();

                    queryingCmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Site methods

        /// <summary>
        /// Create a new site
        /// </summary>
        /// <param name="siteClass">Packet of information</param>
        public static void CreateNewSiteWithCode(SiteClass siteClass , CodeListClass codeList)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // Unlike CreateNewSite, this variant links the code list through its ID as the
                // documentation setup and sends no NorthIsX value.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("CreateNewSiteWithCode5", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // Opening before adding parameters works because parameters are only
                    // transmitted when ExecuteNonQuery runs.
                    openCon.Open();

                    queryingCmd.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = siteClass.Name;

                    queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = siteClass.CompanyID;

                    // Enum values are narrowed to the SQL column widths: SiteStatus to SmallInt
                    // through a short cast, and the interval and format enums to TinyInt through
                    // byte casts, so only underlying values from 0 to 255 keep their value after
                    // the byte casts.
                    queryingCmd.Parameters.Add("@VALStatus", System.Data.SqlDbType.SmallInt).Value = (short)siteClass.SiteStatus;

                    queryingCmd.Parameters.Add("@VALDocumentationSetupID", System.Data.SqlDbType.BigInt).Value = codeList.ID;

                    queryingCmd.Parameters.Add("@VALHowOftenToCheckBenchmarks", System.Data.SqlDbType.TinyInt).Value = (byte)siteClass.HowOftenToCheckBenchmarks;

                    queryingCmd.Parameters.Add("@VALHowOftenToAutoSyncDocumentation", System.Data.SqlDbType.TinyInt).Value = (byte)siteClass.HowOftenToAutoSyncDocumentation;

                    queryingCmd.Parameters.Add("@ValFolderStructureID", System.Data.SqlDbType.BigInt).Value = siteClass.FolderStructureID;

                    queryingCmd.Parameters.Add("@VALDocumenationFormat", System.Data.SqlDbType.TinyInt).Value = (byte)siteClass.DocumentationFormatToExport;


                    

                    queryingCmd.ExecuteNonQuery();
                    openCon.Close();
                }

            }
        }
        
        /// <summary>
        /// Create a new site
        /// </summary>
        /// <param name="siteClass">Packet of information</param>
        public static void CreateNewSite(SiteClass siteClass)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // Sends the same site fields as CreateNewSiteWithCode plus NorthIsX, but no
                // documentation setup ID, to a different procedure.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("CreateNewSite6", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    openCon.Open();

                    queryingCmd.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = siteClass.Name;

                    queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = siteClass.CompanyID;

                    queryingCmd.Parameters.Add("@VALStatus", System.Data.SqlDbType.SmallInt).Value = (short)siteClass.SiteStatus;

                    queryingCmd.Parameters.Add("@VALHowOftenToCheckBenchmarks", System.Data.SqlDbType.TinyInt).Value = (byte)siteClass.HowOftenToCheckBenchmarks;

                    queryingCmd.Parameters.Add("@VALHowOftenToAutoSyncDocumentation", System.Data.SqlDbType.TinyInt).Value = (byte)siteClass.HowOftenToAutoSyncDocumentation;
                    
                    queryingCmd.Parameters.Add("@ValFolderStructureID", System.Data.SqlDbType.BigInt).Value = siteClass.FolderStructureID;

                    // NorthIsX goes as a Bit, so true is stored as 1 and false as 0.
                    queryingCmd.Parameters.Add("@ValNorthIsX", System.Data.SqlDbType.Bit).Value = siteClass.NorthIsX;

                    queryingCmd.Parameters.Add("@VALDocumenationFormat", System.Data.SqlDbType.TinyInt).Value = (byte)siteClass.DocumentationFormatToExport;
                    
                    queryingCmd.ExecuteNonQuery();
                    openCon.Close();
                }

            }
        }

        /// <summary>
        /// Check if a given site exist
        /// </summary>
        /// <param name="siteName">Name of site</param>
        /// <param name="companyID">ID of company</param>
        /// <returns></returns>
        public static bool DoesSiteNameExist(string siteName, long companyID)
        {
            SiteClass siteClass = new SiteClass();

            //Return
            bool toReturn = false;

            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("DoesSiteNameExist", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    openCon.Open();

                    queryingCmd.Parameters.Add("@VALSiteName", System.Data.SqlDbType.NVarChar).Value = siteName;

                    queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    // ExecuteScalar returns the first column of the first row, and the unboxing
                    // cast requires that to be an int; a result with no row gives null and throws
                    // NullReferenceException, and another numeric type throws
                    // InvalidCastException.
                    int numberOfResults = (int)queryingCmd.ExecuteScalar();

                    // Any count above zero, such as 2 when a name already appears twice, means the
                    // name is taken for that company.
                    if (numberOfResults > 0)
                    {
                        toReturn = true;
                    }
                    else
                    {
                        toReturn = false;
                    }
                }

                openCon.Close();
            }
            return toReturn;
        }

        /// <summary>
        /// Get all sites
        /// </summary>
        /// <param name="userClass">The user that ave to be onsite</param>
        /// <param name="dPOfficeConnection">Connection to zalrivia remote</param>
        /// <returns></returns>
        public static SiteClass[] GetAllSitesWhereUserHaveAccessrights(UserClass userClass, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // Rows are gathered in an ArrayList, sorted with SiteClassComparer after the reader is
            // finished, and only then converted to a typed SiteClass array.
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            SiteClass[] classArr = new SiteClass[0];


            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllSitesWhereUserHaveAccessrights", dPOfficeConnection))
            {
                // dPOfficeConnection must already be open; this method neither opens nor closes
                // it. The user's company ID and user ID select which sites come back.
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = userClass.CompanyID;

                queryingCmd.Parameters.Add("@VALUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;

                // Declaring datareader

                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        // Rows whose first column is NULL are skipped completely; that column is
                        // passed as the second constructor argument, with column 1 as the first.
                        if (!dataReaderForQueryOne.IsDBNull(0))
                        {
                            SiteClass site = new SiteClass(dataReaderForQueryOne.GetInt64(1), dataReaderForQueryOne.GetInt64(0));
                            site.Name = dataReaderForQueryOne.GetString(2);
                            site.LastChanged = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(3));
                            site.TimeCreated = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(4));
                            site.CompanyName = dataReaderForQueryOne.GetString(5);
                            site.SiteStatus = (ClassDefinitions.SiteStatus)dataReaderForQueryOne.GetInt16(6);
                            site.CompanyID = dataReaderForQueryOne.GetInt64(7);
                            // Optional columns are read only when the result is wide enough: ten
                            // or more columns unlock the benchmark interval in column 8 and
                            // NorthIsX in column 9, eleven the auto-sync interval, twelve the
                            // export format. A narrower result leaves those properties at their
                            // SiteClass defaults.
                            if (dataReaderForQueryOne.FieldCount > 9)
                            {
                                // A NULL benchmark interval falls back to daily.
                                if (dataReaderForQueryOne.IsDBNull(8))
                                {
                                    site.HowOftenToCheckBenchmarks = SiteClass.HowOftenToCheckBenchmarksEnum.daily;
                                }
                                else
                                {
                                    site.HowOftenToCheckBenchmarks = (SiteClass.HowOftenToCheckBenchmarksEnum)dataReaderForQueryOne.GetByte(8);
                                }
                                if (dataReaderForQueryOne.IsDBNull(9))
                                {
                                    // A NULL NorthIsX is read as true.
                                    site.NorthIsX = true;
                                }
                                else
                                {
                                    site.NorthIsX = dataReaderForQueryOne.GetBoolean(9);
                                }
                            }
                            if (dataReaderForQueryOne.FieldCount > 10)
                            {
                                if (dataReaderForQueryOne.IsDBNull(10))
                                {
                                    // A NULL auto-sync interval falls back to Each10Minutes.
                                    site.HowOftenToAutoSyncDocumentation = SiteClass.HowOftenToAutoSyncDocumentationEnum.Each10Minutes;
                                }
                                else
                                {
                                    site.HowOftenToAutoSyncDocumentation = (SiteClass.HowOftenToAutoSyncDocumentationEnum)dataReaderForQueryOne.GetByte(10);

                                }
                            }
                            if (dataReaderForQueryOne.FieldCount > 11)
                            {
                                if (dataReaderForQueryOne.IsDBNull(11))
                                {
                                    site.DocumentationFormatToExport = SiteClass.DocumentationFormatToExportEnum.LandXml;
                                }
                                else
                                {
                                    // Both NULL and a stored 0 map to LandXml; any other byte is
                                    // cast straight to the enum, so a value with no named member
                                    // still comes through as a plain number.
                                    if (dataReaderForQueryOne.GetByte(11) == 0)
                                    {
                                        site.DocumentationFormatToExport = SiteClass.DocumentationFormatToExportEnum.LandXml;
                                    }
                                    else
                                    {
                                        site.DocumentationFormatToExport = (SiteClass.DocumentationFormatToExportEnum)dataReaderForQueryOne.GetByte(11);
                                    }

                                }
                            }


                            //Adding to collection
                            arrayList.Add(site);
                        }
                    }
                }
            }

            //Convert to array and do some fine sorting

            //New comparer
            SiteClassComparer siteComparer = new SiteClassComparer();

            //Sort
            arrayList.Sort(siteComparer);

            //Set array
            classArr = (SiteClass[])arrayList.ToArray(typeof(SiteClass));

            //Return
            return classArr;
        }


        /// <summary>
        /// Get all sites
        /// </summary>
        /// <param name="userClass">User with some access rights</param>
        /// <param name="dPOfficeConnection">Connection to dp office</param>
        /// <returns></returns>
        public static SiteClass[] GetAllSitesWhereUserHaveAccessrightsInMachineControl(UserClass userClass, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // Reads the same column layout as GetAllSitesWhereUserHaveAccessrights with the same
            // NULL fallbacks, but calls the MachineControl2 procedure and returns the sites in
            // database row order, without the SiteClassComparer sort.
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            SiteClass[] classArr = new SiteClass[0];


            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllSitesWhereUserHaveAccessrightsInMachineControl2", dPOfficeConnection))
            {
                // dPOfficeConnection must already be open and is left open for the caller.
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = userClass.CompanyID;

                queryingCmd.Parameters.Add("@VALUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;

                // Declaring datareader

                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        if (!dataReaderForQueryOne.IsDBNull(0))
                        {
                            SiteClass site = new SiteClass(dataReaderForQueryOne.GetInt64(1), dataReaderForQueryOne.GetInt64(0));
                            site.Name = dataReaderForQueryOne.GetString(2);
                            site.LastChanged = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(3));
                            site.TimeCreated = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(4));
                            site.CompanyName = dataReaderForQueryOne.GetString(5);
                            site.SiteStatus = (ClassDefinitions.SiteStatus)dataReaderForQueryOne.GetInt16(6);
                            site.CompanyID = dataReaderForQueryOne.GetInt64(7);
                            // Same column-count gates as the other site list: ten, eleven and
                            // twelve columns enable the optional fields one group at a time.
                            if (dataReaderForQueryOne.FieldCount > 9)
                            {
                                if (dataReaderForQueryOne.IsDBNull(8))
                                {
                                    site.HowOftenToCheckBenchmarks = SiteClass.HowOftenToCheckBenchmarksEnum.daily;
                                }
                                else
                                {
                                    site.HowOftenToCheckBenchmarks = (SiteClass.HowOftenToCheckBenchmarksEnum)dataReaderForQueryOne.GetByte(8);
                                }
                                if (dataReaderForQueryOne.IsDBNull(9))
                                {
                                    site.NorthIsX = true;
                                }
                                else
                                {
                                    site.NorthIsX = dataReaderForQueryOne.GetBoolean(9);
                                }
                            }
                            if (dataReaderForQueryOne.FieldCount > 10)
                            {
                                if (dataReaderForQueryOne.IsDBNull(10))
                                {
                                    site.HowOftenToAutoSyncDocumentation = SiteClass.HowOftenToAutoSyncDocumentationEnum.Each10Minutes;
                                }
                                else
                                {
                                    site.HowOftenToAutoSyncDocumentation = (SiteClass.HowOftenToAutoSyncDocumentationEnum)dataReaderForQueryOne.GetByte(10);

                                }
                            }
                            if (dataReaderForQueryOne.FieldCount > 11)
                            {
                                if (dataReaderForQueryOne.IsDBNull(11))
                                {
                                    site.DocumentationFormatToExport = SiteClass.DocumentationFormatToExportEnum.LandXml;
                                }
                                else
                                {
                                    if (dataReaderForQueryOne.GetByte(11) == 0)
                                    {
                                        site.DocumentationFormatToExport = SiteClass.DocumentationFormatToExportEnum.LandXml;
                                    }
                                    else
                                    {
                                        site.DocumentationFormatToExport = (SiteClass.DocumentationFormatToExportEnum)dataReaderForQueryOne.GetByte(11);
                                    }

                                }
                            }


                            //Adding to collection
                            arrayList.Add(site);
                        }
                    }
                }
            }

            //Convert to array
            classArr = (SiteClass[])arrayList.ToArray(typeof(SiteClass));

            //Return
            return classArr;
        }

        #endregion

        #region Documentation methods

        /// <summary>
        /// Updating and inserting new plans / Documentation files
        /// </summary>
        /// <param name="plans">Plans to update or insert</param>
        /// <param name="filePaths">The file paths to the locations</param>
        /// <param name="exist">Whether there is something to update or something new</param>
        /// <param name="import">Determine whether a file should be imported, if not the class above will have false in exists</param>
        /// <param name="userID">ID of user</param>
        public static void UpdateAndInsertPlans(ClassDefinitions.PlanClass[] plans, string[] filePaths, bool[] exist, bool[] import, long userID)
        {
            // One connection is opened for the whole batch and reused by every update and insert.
            // plans, filePaths, exist and import are parallel arrays read at the same index, so
            // each must be at least as long as plans or the loop throws IndexOutOfRangeException.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                openCon.Open();

                for (int i = 0; i < plans.Length; i++)
                {
                    // Entries with import false are skipped without any database call, whatever
                    // exist holds for them.
                    if (import[i])
                    {
                        // exist chooses the path: true updates the row with plans[i].ID; false
                        // creates a new plan under plans[i].SiteID and also sends its folder setup
                        // ID and folder ID, which the update path does not send.
                        if (exist[i])
                        {
                            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("UpdatePlan"))
                            {
                                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                                queryingCmd.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = plans[i].ID;

                                queryingCmd.Parameters.Add("@ValName", System.Data.SqlDbType.NVarChar).Value = plans[i].Name;

                                queryingCmd.Parameters.Add("@VALFileExtension", System.Data.SqlDbType.NVarChar).Value = plans[i].FileExtension;

                                // The file is read only when this plan is reached, so a missing
                                // file throws partway through; plans handled before it stay
                                // written, since no transaction wraps the loop.
                                queryingCmd.Parameters.Add("@VALPhysicalFile", System.Data.SqlDbType.Image).Value = ZalriViaIOMethods.FileMethods.ReadAllBytes(filePaths[i]);

                                queryingCmd.Parameters.Add("@VALUserIdUploader", System.Data.SqlDbType.BigInt).Value = userID;

                                // The connection is attached after the parameters; it only has to
                                // be set before ExecuteNonQuery.
                                queryingCmd.Connection = openCon;
                                queryingCmd.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            using (System.Data.SqlClient.SqlCommand queryingCmdsecond = new System.Data.SqlClient.SqlCommand("CreatePlan2"))
                            {
                                queryingCmdsecond.CommandType = System.Data.CommandType.StoredProcedure;

                                queryingCmdsecond.Parameters.Add("@ValName", System.Data.SqlDbType.NVarChar).Value = plans[i].Name;

                                queryingCmdsecond.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = plans[i].SiteID;

                                queryingCmdsecond.Parameters.Add("@VALFileExtension", System.Data.SqlDbType.NVarChar).Value = plans[i].FileExtension;

                                queryingCmdsecond.Parameters.Add("@VALPhysicalFile", System.Data.SqlDbType.Image).Value = ZalriViaIOMethods.FileMethods.ReadAllBytes(filePaths[i]);

                                queryingCmdsecond.Parameters.Add("@VALUserIdUploader", System.Data.SqlDbType.BigInt).Value = userID;

                                queryingCmdsecond.Parameters.Add("@ValFolderStructureID", System.Data.SqlDbType.BigInt).Value = plans[i].FolderSetupID;

                                queryingCmdsecond.Parameters.Add("@ValFolderID", System.Data.SqlDbType.BigInt).Value = plans[i].FolderID;

                                queryingCmdsecond.Connection = openCon;
                                queryingCmdsecond.ExecuteNonQuery();
                            }
                        }
                    }

                }
                openCon.Close();
            }
        }

        /// <summary>
        /// Create documentation
        /// </summary>
        /// <param name="filePaths">The file paths to the locations</param>
        /// <param name="site">The site too were the files belongs</param>
        /// <param name="user">User that are uploading the stuff</param>
        public static void CreateDocumentation(string[] filePaths, ClassDefinitions.SiteClass site, ClassDefinitions.UserClass user)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                openCon.Open();

                // Each path becomes one CreateDocumentation call on the shared connection; an
                // empty array opens and closes the connection without any call.
                for (int i = 0; i < filePaths.Length; i++)
                {
                    using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("CreateDocumentation"))
                    {
                        queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                        // The stored name keeps the extension and drops the folders, and the
                        // extension is sent separately with its leading dot: for plans\road.dxf
                        // the name is road.dxf and the extension .dxf.
                        queryingCmd.Parameters.Add("@ValName", System.Data.SqlDbType.NVarChar).Value = Path.GetFileName(filePaths[i]);

                        queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = site.ID;

                        queryingCmd.Parameters.Add("@VALUserID", System.Data.SqlDbType.BigInt).Value = user.ID;

                        queryingCmd.Parameters.Add("@VALFileExtension", System.Data.SqlDbType.NVarChar).Value = Path.GetExtension(filePaths[i]);

                        // Bytes are read per file inside the loop, so a failure on one file stops
                        // the loop with the earlier files already stored.
                        queryingCmd.Parameters.Add("@VALPhysicalFile", System.Data.SqlDbType.Image).Value = ZalriViaIOMethods.FileMethods.ReadAllBytes(filePaths[i]);

                        queryingCmd.Connection = openCon;
                        queryingCmd.ExecuteNonQuery();
                    }
                }

                openCon.Close();
            }
        }

        /// <summary>
        /// Get all plans on a site
        /// </summary>
        /// <param name="siteID">ID of site</param>
        /// <param name="withFolderStructure">If true it will find folder structure to information</param>
        /// <returns>Collection of plans</returns>
        public static ClassDefinitions.PlanClass[] GetAllPlans(long siteID, bool withFolderStructure)
        {
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // withFolderStructure picks the procedure: GetAllPlansWithFolderStructure2 returns
                // folder setup, folder and size columns, while GetAllPlans2 returns only a size in
                // column 7.
                if (withFolderStructure)
                {

                    using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllPlansWithFolderStructure2", openCon))
                    {
                        queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                        // Open happens inside the chosen branch, so exactly one of the two
                        // commands runs on this connection.
                        openCon.Open();

                        queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                        using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                        {
                            while (dataReaderForQueryOne.Read())
                            {
                                // Columns 3, 0 and 5 feed the constructor in that order; name,
                                // extension, upload time and uploader come from columns 1, 4, 2
                                // and 6, and a NULL in any of them throws.
                                ClassDefinitions.PlanClass plan = new ClassDefinitions.PlanClass(dataReaderForQueryOne.GetInt64(3), dataReaderForQueryOne.GetInt64(0), dataReaderForQueryOne.GetInt64(5));
                                plan.FileExtension = dataReaderForQueryOne.GetString(4);
                                plan.Name = dataReaderForQueryOne.GetString(1);
                                plan.TimeUploaded = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(2));
                                plan.UsernameOfUploader = dataReaderForQueryOne.GetString(6);
                                // The folder columns are read only when the result has more than
                                // seven columns and column 7 is not NULL; otherwise InFolderSystem
                                // and the folder IDs keep their PlanClass defaults.
                                if (dataReaderForQueryOne.FieldCount > 7)
                                {
                                    if (!dataReaderForQueryOne.IsDBNull(7))
                                    {
                                        plan.InFolderSystem = true;
                                        plan.FolderSetupID = dataReaderForQueryOne.GetInt64(7);
                                        plan.FolderID = dataReaderForQueryOne.GetInt64(8);
                                        // Column 9 holds a byte count divided by 1024 * 1024 in
                                        // floating point: 5242880 bytes gives 5.0 megabytes and
                                        // 1572864 gives 1.5.
                                        plan.SizeMegaBytes = dataReaderForQueryOne.GetInt32(9) / ((double)1024 * 1024);
                                    }
                                }

                                arrayList.Add(plan);
                            }
                        }
                    }
                }
                else
                {
                    using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllPlans2", openCon))
                    {
                        queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                        openCon.Open();

                        queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                        using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                        {
                            while (dataReaderForQueryOne.Read())
                            {
                                ClassDefinitions.PlanClass plan = new ClassDefinitions.PlanClass(dataReaderForQueryOne.GetInt64(3), dataReaderForQueryOne.GetInt64(0), dataReaderForQueryOne.GetInt64(5));
                                plan.FileExtension = dataReaderForQueryOne.GetString(4);
                                plan.Name = dataReaderForQueryOne.GetString(1);
                                plan.TimeUploaded = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(2));
                                plan.UsernameOfUploader = dataReaderForQueryOne.GetString(6);
                                if (dataReaderForQueryOne.FieldCount > 7)
                                {
                                    if (!dataReaderForQueryOne.IsDBNull(7))
                                    {
                                        // Without folder structure, column 7 is the byte count,
                                        // converted to megabytes the same way, and InFolderSystem
                                        // is set false explicitly.
                                        plan.InFolderSystem = false;
                                        plan.SizeMegaBytes = dataReaderForQueryOne.GetInt32(7) / ((double)1024 * 1024);
                                    }
                                }

                                arrayList.Add(plan);
                            }
                        }
                    }

                }

                // After the reader finishes the connection is closed, and the collected plans are
                // then ordered by PlanClass.SortByName, so callers do not depend on the database
                // row order.
                openCon.Close();
            }
            //Sort 
            return ClassDefinitions.PlanClass.SortByName((ClassDefinitions.PlanClass[])arrayList.ToArray(typeof(ClassDefinitions.PlanClass)));
        }

        /// <summary>
        /// Download one plan
        /// </summary>
        /// <param name="planID">The unique key of the planfile</param>
        /// <returns>The returned plan file</returns>
        public static byte[] GetPlanFileByteArray(long planID, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            // Starts as an empty array, which is what the caller gets when no row matches planID.
            byte[] toReturn = new byte[0];

            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetPlanFileByteArray", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // A longer timeout from SQLHelperMethods is used because this command returns
                    // the file's Image column.
                    queryingCmd.CommandTimeout = ZalriViaIOMethods.SQLHelperMethods.CommandTimeOutReadingImage;

                    openCon.Open();

                    queryingCmd.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = planID;

                    int progress = 0;

                    // SequentialAccess streams the row instead of buffering it whole, so column 0
                    // must be read in order; ReadImageSQL receives the reader and column index and
                    // reports to progressWatcher.
                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            // progress counts rows, starting at 1 for the first; with several rows
                            // each replaces toReturn, so the last row's bytes are returned.
                            progress++;
                            toReturn = ZalriViaIOMethods.SQLHelperMethods.ReadImageSQL(dataReaderForQueryOne, 0, progressWatcher, progress);
                        }
                    }
                }

                openCon.Close();
            }
            return toReturn;
        }




        /// <summary>
        /// Export plans from remote database to folderpath
        /// </summary>
        /// <param name="documentations">The documentations to export</param>
        /// <param name="folderPath">The folderpath the documentations will be exported to</param>
        /// <param name="progressWatcher">The watcher that indicate progress</param>
        public static void ExportDocumentation(ClassDefinitions.DocumentationClass[] documentations, string folderPath, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            string[] fileNames = new string[0];
            // All files are downloaded in one call before any is written; fileNames comes back
            // index-aligned with the byte arrays.
            byte[][] documentationFiles = GetDocumentationsByteArrayArray(documentations, out fileNames, progressWatcher);

            // The loop runs to documentations.Length, so it relies on the download having filled
            // one name and one array per requested documentation.
            for (int i = 0; i < documentations.Length; i++)
            {
                // folderPath is joined with a single backslash, so a trailing backslash on it
                // yields a doubled separator in the path.
                string path = folderPath + "\\" + fileNames[i];

                int indexOfbracket = 0;
                // Existing files are never overwritten: the name gets a counter in parentheses
                // until the path is free. With a.txt present, the first pass strips (0), raises
                // the counter to 1 and tries a(1).txt; if that exists too, (1) is stripped and
                // a(2).txt is tried.
                while (File.Exists(path))
                {
                    fileNames[i] = fileNames[i].Replace("(" + indexOfbracket.ToString() + ")", "");
                    indexOfbracket++;


                    string nameWithOutFileExtension = Path.GetFileNameWithoutExtension(fileNames[i]);

                    // A name that is only an extension, such as .txt, has an empty stem and
                    // becomes NoName(1).txt; on the next pass (1) is stripped and the stem NoName
                    // gets the counter, giving NoName(2).txt.
                    if (nameWithOutFileExtension.Length == 0)
                    {
                        fileNames[i] = "NoName(" + indexOfbracket.ToString() + ")" + fileNames[i];
                    }
                    else
                    {
                        // The counter goes right after the stem and before the extension, so the
                        // file keeps its type.
                        fileNames[i] = fileNames[i].Replace(nameWithOutFileExtension, nameWithOutFileExtension + "(" + indexOfbracket.ToString() + ")");

                    }

                    path = folderPath + "\\" + fileNames[i];
                }

                // The path written here did not exist when the loop last checked it.
                ZalriViaIOMethods.FileMethods.WriteAllBytes(path, documentationFiles[i]);
            }
        }

        /// <summary>
        /// Export take planids and a folderpath, and creates the plan files on the computer
        /// </summary>
        /// <param name="plans">Plans</param>
        /// <param name="folderPath">Where the export files shall be placed</param>
        /// <param name="progressWatcher">A progress watcher the progress bar will use</param>
        public static void ExportPlan(ClassDefinitions.PlanClass[] plans, string folderPath, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            //First get the plans
            string[] fileNames = new string[0];
            // Plans are downloaded together first; each returned name is the plan name followed by
            // its extension.
            byte[][] planFiles = GetPlansByteArrayArray(plans, out fileNames, progressWatcher);

            //Write to file system
            for (int i = 0; i < plans.Length; i++)
            {
                string path = folderPath + "\\" + fileNames[i];

                // Unlike ExportDocumentation, an existing file with the same name is deleted and
                // replaced rather than renamed.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                ZalriViaIOMethods.FileMethods.WriteAllBytes(path, planFiles[i]);
            }
        }


        /// <summary>
        /// Downloads the documentation with fileNames and byteArrays
        /// </summary>
        /// <param name="documentations">The documentations to download</param>
        /// <param name="fileNames">The name with fileExtension of the documentation</param>
        /// <returns>The pure byte array in a collection with same index as the out file name string collection</returns>
        public static byte[][] GetDocumentationsByteArrayArray(DocumentationClass[] documentations, out string[] fileNames, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            // Both outputs are sized to the request up front and filled in the order rows arrive,
            // not matched by ID; with fewer rows than documentations the tail stays null, and more
            // rows than requested throw IndexOutOfRangeException.
            byte[][] plansToReturn = new byte[documentations.Length][];
            fileNames = new string[documentations.Length];

            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // IDs go as one comma-separated string, e.g. 12,15 for two documentations.
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < documentations.Length; i++)
                {
                    sb.Append(documentations[i].ID);
                    if (i < documentations.Length - 1)
                    {
                        sb.Append(",");
                    }
                }

                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetDocumentationsByteArray", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    queryingCmd.CommandTimeout = ZalriViaIOMethods.SQLHelperMethods.CommandTimeOutReadingImage;

                    queryingCmd.Parameters.Add("@CommaSeperatedMultiVal", System.Data.SqlDbType.NVarChar).Value = sb.ToString();
                    openCon.Open();

                    // With SequentialAccess the Image in column 0 must be read before the name in
                    // column 1; reading the name first would make the earlier column unreachable
                    // and the image read would fail.
                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        int index = 0;
                        int progress = 0;

                        while (dataReaderForQueryOne.Read())
                        {
                            // progress rises once per row, 1 for the first file and 2 for the
                            // second, and is passed to ReadImageSQL together with the watcher.
                            progress++;
                            plansToReturn[index] = ZalriViaIOMethods.SQLHelperMethods.ReadImageSQL(dataReaderForQueryOne, 0, progressWatcher, progress);
                            fileNames[index] = dataReaderForQueryOne.GetString(1);

                            index++;
                        }
                    }
                }

                openCon.Close();
            }

            return plansToReturn;
        }

        /// <summary>
        /// Downloads the plan with fileNames and byteArrays
        /// </summary>
        /// <param name="plans">The plans to download</param>
        /// <param name="fileNames">The name with fileExtension of the plan</param>
        /// <returns>The pure byte array in a collection with same index as the out file name string collection</returns>
        public static byte[][] GetPlansByteArrayArray(ClassDefinitions.PlanClass[] plans, out string[] fileNames, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {

            // Same layout as GetDocumentationsByteArrayArray: both outputs sized to plans.Length
            // and filled in row order, not by ID.
            byte[][] plansToReturn = new byte[plans.Length][];
            fileNames = new string[plans.Length];

            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < plans.Length; i++)
                {
                    sb.Append(plans[i].ID);
                    if (i < plans.Length - 1)
                    {
                        sb.Append(",");
                    }
                }

                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetPlansByteArray", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    queryingCmd.CommandTimeout = ZalriViaIOMethods.SQLHelperMethods.CommandTimeOutReadingImage;

                    queryingCmd.Parameters.Add("@CommaSeperatedMultiVal", System.Data.SqlDbType.NVarChar).Value = sb.ToString();
                    openCon.Open();

                    int progress = 0;

                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // progress is incremented once before the loop, so every file is reported
                        // to ReadImageSQL with progress 1.
                        progress++;
                        int index = 0;

                        while (dataReaderForQueryOne.Read())
                        {
                            plansToReturn[index] = ZalriViaIOMethods.SQLHelperMethods.ReadImageSQL(dataReaderForQueryOne, 0, progressWatcher, progress);
                            // Name and extension are joined with nothing in between, so if the
                            // extension carries its dot, Road and .dxf give Road.dxf; the Image in
                            // column 0 is read before these, as SequentialAccess requires.
                            fileNames[index] = dataReaderForQueryOne.GetString(1) + dataReaderForQueryOne.GetString(2);

                            index++;
                        }
                    }
                }

                openCon.Close();
            }

            return plansToReturn;
        }

        /// <summary>
        /// Get all documentations
        /// </summary>
        /// <param name="siteID">ID of site</param>
        /// <returns>Collection of plans</returns>
        public static ClassDefinitions.DocumentationClass[] GetAllDocumentations(long siteID)
        {
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();

            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllDocumentations", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;
                    openCon.Open();

                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            // The constructor takes columns 0, 3 and 4; there are no column-count
                            // checks, so the procedure must return at least seven columns, none of
                            // them NULL.
                            ClassDefinitions.DocumentationClass plan = new ClassDefinitions.DocumentationClass(dataReaderForQueryOne.GetInt64(0), dataReaderForQueryOne.GetInt64(3), dataReaderForQueryOne.GetInt64(4));
                            plan.FileExtension = dataReaderForQueryOne.GetString(5);
                            plan.Name = dataReaderForQueryOne.GetString(1);
                            plan.TimeUploaded = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(2));
                            plan.UserNameOfUploader = dataReaderForQueryOne.GetString(6);

                            arrayList.Add(plan);
                        }
                    }
                }

                openCon.Close();
            }

            // Documentations are returned in database row order, with no sorting.
            return (ClassDefinitions.DocumentationClass[])arrayList.ToArray(typeof(ClassDefinitions.DocumentationClass));
        }
        
        #endregion

        #region Site methods

        /// <summary>
        /// Updating a site
        /// </summary>
        /// <param name="existingSiteClass">Packet of information</param>
        public static void UpdateSiteWithCode(SiteClass existingSiteClass, CodeListClass codeList)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // Unlike the create methods, the update sends both the code list's documentation
                // setup ID and NorthIsX, and identifies the site by existingSiteClass.ID.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("UpdateSiteWithCode6", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    openCon.Open();

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.NVarChar).Value = existingSiteClass.ID;

                    queryingCmd.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = existingSiteClass.Name;

                    queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = existingSiteClass.CompanyID;

                    queryingCmd.Parameters.Add("@VALStatus", System.Data.SqlDbType.SmallInt).Value = (short)existingSiteClass.SiteStatus;

                    queryingCmd.Parameters.Add("@VALDocumentationSetupID", System.Data.SqlDbType.BigInt).Value = codeList.ID;

                    queryingCmd.Parameters.Add("@VALHowOftenToCheckBenchmarks", System.Data.SqlDbType.TinyInt).Value = (byte)existingSiteClass.HowOftenToCheckBenchmarks;

                    queryingCmd.Parameters.Add("@VALHowOftenToAutoSyncDocumentation", System.Data.SqlDbType.TinyInt).Value = (byte)existingSiteClass.HowOftenToAutoSyncDocumentation;
                    
                    queryingCmd.Parameters.Add("@ValFolderStructureID", System.Data.SqlDbType.BigInt).Value = existingSiteClass.FolderStructureID;

                    queryingCmd.Parameters.Add("@ValNorthIsX", System.Data.SqlDbType.Bit).Value = existingSiteClass.NorthIsX;

                    queryingCmd.Parameters.Add("@VALDocumenationFormat", System.Data.SqlDbType.TinyInt).Value = (byte)existingSiteClass.DocumentationFormatToExport;

                    queryingCmd.ExecuteNonQuery();
                }

                // When the site no longer uses a folder structure, its folder setup link is
                // removed in a second call on the same open connection after the update; with
                // UseFolderStructure true this method leaves the link untouched.
                if (!existingSiteClass.UseFolderStructure)
                {
                    using (System.Data.SqlClient.SqlCommand queryingCmdSecond = new System.Data.SqlClient.SqlCommand("RemoveLinkSiteFolderSetup", openCon))
                    {
                        queryingCmdSecond.CommandType = System.Data.CommandType.StoredProcedure;
                        queryingCmdSecond.Parameters.Add("@VALSiteID", System.Data.SqlDbType.NVarChar).Value = existingSiteClass.ID;
                        queryingCmdSecond.ExecuteNonQuery();
                    }
                }
                openCon.Close();
            }
        }

        /// <summary>
        /// Get all benchmarks
        /// </summary>
        /// <param name="siteID">ID of site</param>
        /// <returns>Array of benchmarks</returns>
        public static BenchmarkClass[] GetAllBenchmarks(long siteID, bool onlyActive)
        {
            // Benchmarks are filtered on the client after reading, not by the procedure.
            List<BenchmarkClass> arrayList = new List<BenchmarkClass>();

            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllBenchmarks2", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;
                    openCon.Open();

                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            BenchmarkClass benchmark = new BenchmarkClass();
                            benchmark.ID = dataReaderForQueryOne.GetInt64(0);
                            benchmark.SiteID = dataReaderForQueryOne.GetInt64(1);
                            benchmark.Northing = dataReaderForQueryOne.GetDouble(2);
                            benchmark.Easting = dataReaderForQueryOne.GetDouble(3);
                            benchmark.Height = dataReaderForQueryOne.GetDouble(4);
                            benchmark.CreatedByUserID = dataReaderForQueryOne.GetInt64(5);
                            benchmark.Official = dataReaderForQueryOne.GetBoolean(6);
                            benchmark.Name = dataReaderForQueryOne.GetString(7);
                            // A NULL Active column counts as active, so onlyActive keeps such
                            // rows.
                            if (dataReaderForQueryOne.IsDBNull(8))
                            {
                                benchmark.Active = true;
                            }
                            else
                            {
                                benchmark.Active = dataReaderForQueryOne.GetBoolean(8);
                            }
                            // Rows with Active true, false and NULL give three benchmarks when
                            // onlyActive is false, and two, the true and the NULL one, when it is
                            // true.
                            if (!onlyActive || benchmark.Active)
                            {
                                arrayList.Add(benchmark);
                            }

                        }
                    }
                }
                openCon.Close();
            }

            return arrayList.ToArray();
        }

        /// <summary>
        /// Remove benchmarks
        /// </summary>
        /// <param name="benchmarkClass">Class that will be removed</param>
        public static void DeleteBenchmark(ClassDefinitions.BenchmarkClass[] benchmarkClass)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // One command is reused: the parameter is created once with a placeholder 0 and
                // only its value changes per benchmark.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("DeleteBenchmark", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = 0;
                    openCon.Open();
                    // Each ID is a separate call with no transaction, so an exception partway
                    // leaves earlier benchmarks deleted; an empty array opens the connection and
                    // deletes nothing.
                    for (int i = 0; i < benchmarkClass.Length; i++)
                    {
                        queryingCmd.Parameters["@VALID"].Value = benchmarkClass[i].ID;
                        queryingCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Get all users on site
        /// </summary>
        /// <param name="siteID">ID of site</param>
        /// <returns>Array of users</returns>
        public static ClassDefinitions.UserClass[] GetAllUsersOnSite(long siteID)
        {
            List<UserClass> arrayList = new List<UserClass>();

            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllUsersOnSite", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;
                    openCon.Open();

                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            // The constructor receives column 1 then column 0; names come from
                            // columns 2 to 6 and the user type from column 8 as a SmallInt, so a
                            // NULL in any of these throws.
                            ClassDefinitions.UserClass client = new ClassDefinitions.UserClass(dataReaderForQueryOne.GetInt64(1), dataReaderForQueryOne.GetInt64(0));
                            client.Username = dataReaderForQueryOne.GetString(2);
                            client.CompanyName = dataReaderForQueryOne.GetString(5);
                            client.Country = dataReaderForQueryOne.GetString(6);
                            client.FirstName = dataReaderForQueryOne.GetString(3);
                            client.FamilyName = dataReaderForQueryOne.GetString(4);
                            client.UserType = (ClassDefinitions.UserType)dataReaderForQueryOne.GetInt16(8);
                            //Add
                            arrayList.Add(client);

                        }
                    }
                }

            }
            //Return
            return arrayList.ToArray();
        }

        /// <summary>
        /// Set users on specifik site
        /// </summary>
        /// <param name="users">Users to set</param>
        /// <param name="siteID">Specifik sitedi</param>
        public static void SetUsersForSite(ClassDefinitions.UserClass[] users, long siteID)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("SetUsersForSite", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                    // The user parameter starts at a placeholder 0 that is overwritten before each
                    // call; one procedure call is made per user with the site ID fixed, and an
                    // empty array makes none.
                    queryingCmd.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = 0;
                    openCon.Open();
                    for (int i = 0; i < users.Length; i++)
                    {
                        queryingCmd.Parameters["@ValUserID"].Value = users[i].ID;
                        queryingCmd.ExecuteNonQuery();
                    }

                }
            }
        }

        /// <summary>
        /// Remove users from specifik site
        /// </summary>
        /// <param name="users">Users to remove</param>
        /// <param name="siteID">Specifik sitedi</param>
        public static void DeleteUsersFromSite(ClassDefinitions.UserClass[] users, long siteID)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // The connection is opened before the command is built and serves one
                // DeleteUsersFromSite call per user; there is no transaction, so a failure stops
                // the loop with earlier users already removed.
                openCon.Open();
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("DeleteUsersFromSite", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                    queryingCmd.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = 0;

                    for (int i = 0; i < users.Length; i++)
                    {
                        queryingCmd.Parameters["@ValUserID"].Value = users[i].ID;
                        queryingCmd.ExecuteNonQuery();
                    }

                }
            }
        }
        #endregion

        #region Folder structure methods

        /// <summary>
        /// Get one folder structure from server
        /// </summary>
        /// <param name="folderStructureID">ID of the folder structure</param>
        /// <param name="dPOfficeConnection">A connection to the online database</param>
        /// <returns>Class that holds the folder structure</returns>
        public static FolderStructureClass GetFolderStructureFromID(long folderStructureID, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // The returned object carries folderStructureID even when the header query finds
            // nothing; dPOfficeConnection must be open and stays open.
            FolderStructureClass folderStructureClass = new FolderStructureClass(folderStructureID);

            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetFolderStructureFromID", dPOfficeConnection))
            {

                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = folderStructureID;

                // Declaring datareader
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    // With several header rows, the last one read sets the fields.
                    while (dataReaderForQueryOne.Read())
                    {
                        folderStructureClass.Name = dataReaderForQueryOne.GetString(0);
                        folderStructureClass.CompanyID = dataReaderForQueryOne.GetInt64(1);
                        folderStructureClass.UserIdChanged = dataReaderForQueryOne.GetInt64(2);
                        folderStructureClass.LastChanged = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(3));
                        folderStructureClass.UserNameChanged = dataReaderForQueryOne.GetString(4);
                    }
                }
            }

            // Runs after the first reader is disposed and loads every folder of the setup as a
            // flat list; the hierarchy exists only through each folder's ParentID.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllFoldersInFolderSetup", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VAlFolderSetupID", System.Data.SqlDbType.BigInt).Value = folderStructureClass.ID;

                // Declaring datareader
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        FolderStructureClass.FolderStructure folderStructure = new FolderStructureClass.FolderStructure();
                        folderStructure.ID = dataReaderForQueryOne.GetInt64(0);
                        folderStructure.Name = dataReaderForQueryOne.GetString(1);
                        folderStructure.ParentID = dataReaderForQueryOne.GetInt64(2);
                        folderStructureClass.Folders.Add(folderStructure);
                    }
                }
            }

            return folderStructureClass;
        }

        /// <summary>
        /// Get all folders structures from server
        /// </summary>
        /// <param name="companyID">CompanyID</param>
        /// <param name="dPOfficeConnection">A connection to the online database</param>
        /// <returns>Collection that holds the folder structure</returns>
        public static FolderStructureClass[] GetAllFolderStructures(long companyID,System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            System.Collections.Generic.List<FolderStructureClass> folderStructureClasses = new System.Collections.Generic.List<FolderStructureClass>();

            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllFolderStructures", dPOfficeConnection))
            {

                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                // Declaring datareader
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        // Only ID and name are filled; folders are not loaded here, which the
                        // overload without a connection does through GetFolderStructureFromID.
                        FolderStructureClass folderStructureClass = new FolderStructureClass(dataReaderForQueryOne.GetInt64(0));
                        folderStructureClass.Name = dataReaderForQueryOne.GetString(1);
                        folderStructureClasses.Add(folderStructureClass);
                    }
                }
            }

            return folderStructureClasses.ToArray();
        }

        /// <summary>
        /// Get all folders structures from server
        /// </summary>
        /// <param name="companyID">CompanyID</param>
        /// <returns>Collection that holds the folder structure</returns>
        public static FolderStructureClass[] GetAllFolderStructures(long companyID)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // One connection serves the list and every per-structure load: with three
                // structures that is one list query plus two queries each, seven in all.
                openCon.Open();

                FolderStructureClass[] structures =  GetAllFolderStructures(companyID, openCon);

                //Get structure
                for (int i = 0; i < structures.Length; i++)
                {
                    // Each lightweight entry is replaced by a fully loaded structure with header
                    // fields and folders.
                    structures[i]= GetFolderStructureFromID(structures[i].ID, openCon);
                }


                // Returning inside the using block still disposes the connection on the way out.
                return structures;
            }
        }


        /// <summary>
        /// Save the new folderstructure
        /// </summary>
        /// <param name="folderStructureClass">the folderstructure to store</param>
        public static void SaveNewFolderStruct(FolderStructureClass folderStructureClass, long companyID)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                openCon.Open();

                // The setup row is inserted first because its new ID, read back from the output
                // parameter, is needed by every folder row that follows.
                using (System.Data.SqlClient.SqlCommand queryingCmdSecond = new System.Data.SqlClient.SqlCommand("InsertFolderSetup", openCon))
                {
                    queryingCmdSecond.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmdSecond.Parameters.Add("@VAlName", System.Data.SqlDbType.NVarChar).Value = folderStructureClass.Name;

                    queryingCmdSecond.Parameters.Add("@ValCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    queryingCmdSecond.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = folderStructureClass.UserIdChanged;

                    queryingCmdSecond.Parameters.Add("@VAlFolderSetupID", System.Data.SqlDbType.BigInt).Value = folderStructureClass.UserIdChanged;

                    queryingCmdSecond.Parameters["@VAlFolderSetupID"].Direction = System.Data.ParameterDirection.Output;

                    queryingCmdSecond.ExecuteNonQuery();

                    // After ExecuteNonQuery the output parameter holds the new setup ID, which is
                    // stored on folderStructureClass, so the caller's object changes.
                    folderStructureClass.ID = Convert.ToInt64(queryingCmdSecond.Parameters["@VAlFolderSetupID"].Value);
                }

                // Four parameters are created once without values and filled per folder; each
                // folder keeps its own ID and ParentID and is linked to the new setup ID. With no
                // folders only the setup row is written, and no transaction wraps the two steps.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("InsertIntoFolderSetup", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    queryingCmd.Parameters.Add("@ValID", System.Data.SqlDbType.BigInt);
                    queryingCmd.Parameters.Add("@ValFolderSetupID", System.Data.SqlDbType.BigInt);
                    queryingCmd.Parameters.Add("@ValName", System.Data.SqlDbType.NVarChar);
                    queryingCmd.Parameters.Add("@VAlParentID", System.Data.SqlDbType.BigInt);

                    for (int i = 0; i < folderStructureClass.Folders.Count; i++)
                    {
                        queryingCmd.Parameters["@ValID"].Value = folderStructureClass.Folders[i].ID;
                        queryingCmd.Parameters["@ValFolderSetupID"].Value = folderStructureClass.ID;
                        queryingCmd.Parameters["@ValName"].Value = folderStructureClass.Folders[i].Name;
                        queryingCmd.Parameters["@VAlParentID"].Value = folderStructureClass.Folders[i].ParentID;
                        queryingCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Save a new folder in the folderstructure
        /// </summary>
        /// <param name="folderStructureClass">the folderstructure the folder belongs to</param>
        /// <param name="structure">the folder to store</param>
        public static void StoreNewFolder(FolderStructureClass folderStructureClass, FolderStructureClass.FolderStructure structure)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {                
                openCon.Open();

                // Inserts one folder with the ID and ParentID given in structure, under
                // folderStructureClass.ID, which must already be the stored setup's ID.
                using (System.Data.SqlClient.SqlCommand queryingCmdSecond = new System.Data.SqlClient.SqlCommand("SaveNewFolder", openCon))
                {
                    queryingCmdSecond.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmdSecond.Parameters.Add("@VAlName", System.Data.SqlDbType.NVarChar).Value = structure.Name;

                    queryingCmdSecond.Parameters.Add("@ValFolderID", System.Data.SqlDbType.BigInt).Value = structure.ID;

                    queryingCmdSecond.Parameters.Add("@VAlParentID", System.Data.SqlDbType.BigInt).Value = structure.ParentID;

                    queryingCmdSecond.Parameters.Add("@VAlFolderSetupID", System.Data.SqlDbType.BigInt).Value = folderStructureClass.ID;

                    queryingCmdSecond.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Find sites using folder or subfolder
        /// </summary>
        /// <param name="folderID">On folder</param>
        /// <param name="folderStructureClass">folderstructure to find subfolders</param>
        /// <returns>Get sites using the folder</returns>
        public static string[] GetSiteNamesWhereFolderOrSubFoldersIsUsed(long folderID, FolderStructureClass folderStructureClass)
        {
            // The list starts with folderID and GetIdsOfSubFolders adds the subfolder IDs to it by
            // ref, so the folder itself is always queried first.
            List<long> ids = new List<long>();
            ids.Add(folderID);
            folderStructureClass.GetIdsOfSubFolders(folderID, ref ids);


            List<string> siteNames = new List<string>();

            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmdSecond = new System.Data.SqlClient.SqlCommand("GetSiteNamesWhereFolderIsUsed", openCon))
                {
                    queryingCmdSecond.CommandType = System.Data.CommandType.StoredProcedure;

                    openCon.Open();

                    queryingCmdSecond.Parameters.Add("@VALFolderID", System.Data.SqlDbType.BigInt).Value = folderID;

                    queryingCmdSecond.Parameters.Add("@VALFolderStructureID", System.Data.SqlDbType.BigInt).Value = folderStructureClass.ID;

                    // One query per folder ID; names are appended in order with no merging, so a
                    // site using two of the folders appears twice. Folder 10 with subfolders 11
                    // and 12 runs three queries.
                    for (int i = 0; i < ids.Count; i++)
                    {
                        // The value set when the parameter was added is replaced on the first
                        // pass.
                        queryingCmdSecond.Parameters["@VALFolderID"].Value = ids[i];

                        using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmdSecond.ExecuteReader())
                        {
                            while (dataReaderForQueryOne.Read())
                            {
                                siteNames.Add(dataReaderForQueryOne.GetString(0));
                            }
                        }
                    }
                }
            }
            return siteNames.ToArray();
        }

        /// <summary>
        /// Remove folder structure
        /// </summary>
        /// <param name="folderStructureClass">The folder structure the folders belong to</param>
        /// <param name="folderIDs">The folders to remove</param>
        public static void DeleteFolderAndSubFolder(FolderStructureClass folderStructureClass , long[] folderIDs)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmdSecond = new System.Data.SqlClient.SqlCommand("DeleteFolder", openCon))
                {
                    queryingCmdSecond.CommandType = System.Data.CommandType.StoredProcedure;
                    openCon.Open();

                    // Deletes exactly the IDs in folderIDs, one call each within the folder
                    // structure; subfolders are removed here only if their IDs are in that array.
                    queryingCmdSecond.Parameters.Add("@VALFolderID", System.Data.SqlDbType.BigInt).Value = 0;

                    queryingCmdSecond.Parameters.Add("@VALFolderStructureID", System.Data.SqlDbType.BigInt).Value = folderStructureClass.ID;

                    for (int i = 0; i < folderIDs.Length; i++)
                    {
                        queryingCmdSecond.Parameters["@VALFolderID"].Value = folderIDs[i];
                        queryingCmdSecond.ExecuteNonQuery();
                    }
                    
                }
            }
        }
        
        /// <summary>
        /// Export the plans into the whole folder structure under a folder named after the site
        /// </summary>
        /// <param name="folderStructureClass">folderStructureClass</param>
        /// <param name="planClass">File plans to export</param>
        /// <param name="progressWatcher">ProgressWatcher</param>
        /// <param name="folderPath">path to location where folder structure should be placed</param>
        /// <param name="site">site to find name of site</param>
        public static void ExportWholeFolderStructure(FolderStructureClass folderStructureClass, ClassDefinitions.PlanClass[] planClass, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher, string folderPath, SiteClass site)
        {
            // The export root is folderPath, then the site name, then a trailing backslash; any
            // existing folder there is deleted recursively with all its contents before anything
            // is written.
            folderPath = folderPath + "\\" + site.Name +"\\";
            //Delete folder
            if (Directory.Exists(folderPath))
            {
                Directory.Delete(folderPath, true);
            }

            string[] fileNames = new string[0];
            // All plan files are downloaded in one batch before writing starts.
            byte[][] planFiles = GetPlansByteArrayArray(planClass, out fileNames, progressWatcher);

            //Write to file system
            for (int i = 0; i < planClass.Length; i++)
            {
                // Each file goes under the folder path GetPathWhenExportingFolder gives for its
                // FolderID, followed by the name and extension from the download; plans and names
                // are paired by index.
                string path = folderPath + folderStructureClass.GetPathWhenExportingFolder(planClass[i].FolderID) + fileNames[i];
                ZalriViaIOMethods.FileMethods.WriteAllBytes(path, planFiles[i]);
            }

            //Make sure all folders are created
            for (int i = 0; i < folderStructureClass.Folders.Count; i++)
            {
                // Folders are created after the files so that folders holding no plan still appear
                // in the export.
                string path = folderPath + folderStructureClass.GetPathWhenExportingFolder(folderStructureClass.Folders[i].ID);

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
        }

        /// <summary>
        /// Export all plans and the chosen folder
        /// </summary>
        /// <param name="plansToExport">Plans to export</param>
        /// <param name="topLevelPlans">TopLevelPlans to export that should not go into a folder</param>
        /// <param name="folders">Folders that should be exported</param>
        /// <param name="folderStructureClass"></param>
        /// <param name="folderPath"></param>
        /// <param name="progressWatcher"></param>
        public static void ExportFolderAndPlans(ClassDefinitions.PlanClass[] plansToExport, ClassDefinitions.PlanClass[] topLevelPlans, FolderStructureClass.FolderStructure[] folders, FolderStructureClass folderStructureClass, string folderPath, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            // Two downloads run: first plans inside the chosen folders, then topLevelPlans, which
            // go straight into folderPath.
            folderPath = folderPath + "\\";
            string[] fileNames = new string[0];
            byte[][] planFiles = GetPlansByteArrayArray(plansToExport, out fileNames, progressWatcher);

            //Write to file system
            for (int i = 0; i < plansToExport.Length; i++)
            {
                // The path is relative to the selected top folder containing the plan's folder,
                // found by GetTopFolderID among folders, so each chosen folder becomes a root of
                // the export.
                string path = folderPath + folderStructureClass.GetPathWhenExportingOneFolder(plansToExport[i].FolderID, folderStructureClass.GetTopFolderID(plansToExport[i].FolderID, folders)) + fileNames[i];
                ZalriViaIOMethods.FileMethods.WriteAllBytes(path, planFiles[i]);
            }

            // From here on fileNames and planFiles describe topLevelPlans only.
            planFiles = GetPlansByteArrayArray(topLevelPlans, out fileNames, progressWatcher);

            for (int i = 0; i < topLevelPlans.Length; i++)
            {
                string path = folderPath + fileNames[i];
                ZalriViaIOMethods.FileMethods.WriteAllBytes(path, planFiles[i]);
            }

            //Make sure all folders are created
            for (int i = 0; i < folders.Length; i++)
            {
                // For each selected folder the folder and all its subfolders are collected, and
                // each path, built relative to that selected folder, is created if missing, so
                // empty subfolders also appear.
                List<long> ids = new List<long>();
                ids.Add(folders[i].ID);
                folderStructureClass.GetIdsOfSubFolders(folders[i].ID, ref ids);

                StringBuilder sb = new StringBuilder();

                //First add the export folderpath
                sb.Append(folderPath);
                // Each folder's path is built relative to the selected top folder, the same way
                // as the plan paths above, so sibling folders are created side by side.
                for (int j = 0; j < ids.Count; j++)
                {
                    string path = sb.ToString() + folderStructureClass.GetPathWhenExportingOneFolder(ids[j], folders[i].ID);
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
        }
        #endregion

        #region Accuracy report rules methods
        /// <summary>
        /// Check the country of the company; north is X unless the country is NL
        /// </summary>
        /// <param name="companyID">CompanyID</param>
        /// <returns>True unless the country is NL</returns>
        public static bool CountryIndicatesNorthIsX(long companyID)
        {
            // The company is fetched through CompanyOperations on its own connection; ToUpper
            // makes the test case-insensitive, so nl and NL both give false, and Country must not
            // be null.
            CompanyClass companyClass = CompanyOperations.GetCompanyFromID(companyID);
            return companyClass.Country.ToUpper() != "NL";
        }

        /// <summary>
        /// Collection of site accuracy email reciever
        /// </summary>
        /// <param name="siteID">SiteID</param>
        /// <returns>Array</returns>
        public static ClassDefinitions.AccuracyReportRules[] GetAccuracyReportRules(long siteID)
        {
            List<ClassDefinitions.AccuracyReportRules> accuracyReportRulesList = new List<AccuracyReportRules>();
            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {

                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAccuracyReportRules", openCon))
                {

                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    openCon.Open();

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                    // Declaring datareader

                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        // Each stored row becomes one rule; column 4 is a byte widened to int
                        // before the enum cast, and a NULL in column 5 leaves WarnIfFailed at its
                        // default.
                        while (dataReaderForQueryOne.Read())
                        {
                            ClassDefinitions.AccuracyReportRules rules = new ClassDefinitions.AccuracyReportRules();

                            rules.SendByZalriViaOffice = dataReaderForQueryOne.GetBoolean(0);
                            rules.SendByEmail = dataReaderForQueryOne.GetBoolean(1);
                            rules.SiteID = siteID;
                            rules.UserIDToReceive = dataReaderForQueryOne.GetInt64(2);
                            rules.UserName = dataReaderForQueryOne.GetString(3);
                            rules.WhenToSendReport = (ClassDefinitions.AccuracyReportRules.WhenToSendReportEnum)Convert.ToInt32(dataReaderForQueryOne.GetByte(4));
                            if (!dataReaderForQueryOne.IsDBNull(5))
                            {
                                rules.WarnIfFailed = dataReaderForQueryOne.GetBoolean(5);
                            }
                            accuracyReportRulesList.Add(rules);
                        }
                    }
                }

            }

            // Users are fetched through GetAllUsersOnSite on its own connection, after the first
            // one has been disposed.
            ClassDefinitions.UserClass[] users = GetAllUsersOnSite(siteID);

            // Every site user without a stored rule gets a default one: Never, with both send
            // flags false. Four users with rules stored for one give that rule plus three
            // defaults, stored rules first; rules for users no longer on the site are kept.
            for (int i = 0; i < users.Length; i++)
            {
                bool found = false;
                for (int j = 0; j < accuracyReportRulesList.Count; j++)
                {
                    if (accuracyReportRulesList[j].UserIDToReceive == users[i].ID)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    ClassDefinitions.AccuracyReportRules rules = new ClassDefinitions.AccuracyReportRules();
                    rules.SiteID = siteID;
                    rules.UserIDToReceive = users[i].ID;
                    rules.UserName = users[i].Username;
                    rules.WhenToSendReport = ClassDefinitions.AccuracyReportRules.WhenToSendReportEnum.Never;
                    rules.SendByEmail = false;
                    rules.SendByZalriViaOffice = false;
                    accuracyReportRulesList.Add(rules);
                }
            }


            return accuracyReportRulesList.ToArray();
        }

        /// <summary>
        /// Save rules
        /// </summary>
        /// <param name="siteID">SiteID</param>
        /// <param name="accuracyReportRules">To store</param>
        public static void SaveAccuracyReportRules(long siteID, ClassDefinitions.AccuracyReportRules[] accuracyReportRules)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {

                openCon.Open();
                // All rules of the site are deleted before the inserts, so the save is a full
                // replacement and users missing from accuracyReportRules lose their rules. There
                // is no transaction, so a failing insert leaves only the rules inserted before it.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("DeleteFromAccuracyReportRules", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                    queryingCmd.ExecuteNonQuery();
                }


                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("InsertAccuracyReportRules", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                    // Parameters are created once with placeholder values and overwritten for each
                    // rule; siteID is set again on every pass though it never changes.
                    queryingCmd.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = 0;

                    queryingCmd.Parameters.Add("@VAlSendByEmail", System.Data.SqlDbType.Bit).Value = 0;

                    queryingCmd.Parameters.Add("@VALSendByDPOffice", System.Data.SqlDbType.Bit).Value = 0;

                    queryingCmd.Parameters.Add("@VALWhenToSend", System.Data.SqlDbType.TinyInt).Value = 0;

                    queryingCmd.Parameters.Add("@VALWarnIfFailed", System.Data.SqlDbType.Bit).Value = false;


                    for (int i = 0; i < accuracyReportRules.Length; i++)
                    {
                        queryingCmd.Parameters["@VALSiteID"].Value = siteID;

                        queryingCmd.Parameters["@ValUserID"].Value = accuracyReportRules[i].UserIDToReceive;

                        queryingCmd.Parameters["@VAlSendByEmail"].Value = accuracyReportRules[i].SendByEmail;

                        queryingCmd.Parameters["@VALSendByDPOffice"].Value = accuracyReportRules[i].SendByZalriViaOffice;

                        // WhenToSendReport goes as its byte value, the same width
                        // GetAccuracyReportRules reads back.
                        queryingCmd.Parameters["@VALWhenToSend"].Value = (byte)accuracyReportRules[i].WhenToSendReport;

                        queryingCmd.Parameters["@VALWarnIfFailed"].Value = accuracyReportRules[i].WarnIfFailed;
                        
                        queryingCmd.ExecuteNonQuery();
                    }
                }
            }

        }
        #endregion

        #region BenchmarkAccuracy

        /// <summary>
        /// Insert benchMark Accuracy
        /// </summary>
        /// <param name="benchMarkTest">To store</param>
        /// <param name="dPOfficeConnection">Connection already opened to dp remote</param>
        public static void InsertBenchMarkAccuracyTest(BenchmarkTestClass benchMarkTest, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("InsertBenchMarkAccuracyTest", dPOfficeConnection))
            {

                // Runs on the caller's open connection; PositionSystemID is the value sent as the
                // machine ID, and both offsets go as Float in meters.
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VAlBenchmarkID", System.Data.SqlDbType.BigInt).Value = benchMarkTest.BenchMarkID;

                queryingCmd.Parameters.Add("@VALMachineID", System.Data.SqlDbType.BigInt).Value = benchMarkTest.PositionSystemID;

                queryingCmd.Parameters.Add("@VALUserID", System.Data.SqlDbType.BigInt).Value = benchMarkTest.UserID;

                queryingCmd.Parameters.Add("@VALOffsetVerticalInMeters", System.Data.SqlDbType.Float).Value = benchMarkTest.OffsetVerticalInMeters;

                queryingCmd.Parameters.Add("@VALOffsetHorizontalInMeters", System.Data.SqlDbType.Float).Value = benchMarkTest.OffsetHorisontalInMeters;

                queryingCmd.Parameters.Add("@VALMachineControlMachineName", System.Data.SqlDbType.NVarChar).Value = benchMarkTest.MachineControlMachineName;

                queryingCmd.Parameters.Add("@VALMachineControlBucketName", System.Data.SqlDbType.NVarChar).Value = benchMarkTest.MachineControlBucketName;                



                queryingCmd.ExecuteNonQuery();
            }


        }

        #endregion

        public static long GetFolderID(long planID, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // Returns 0 when no row matches planID; with several rows the last wins.
            // dPOfficeConnection must be open.
            long folderID = 0;
            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetFolderID", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALPlanID", System.Data.SqlDbType.BigInt).Value = planID;

                // Declaring datareader
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        folderID = dataReaderForQueryOne.GetInt64(0);
                    }
                }
            }

            return folderID;
        }

        /// <summary>
        /// Get site , numberof benchmarks and folderstructure info
        /// </summary>
        /// <param name="siteID">siteID</param>
        /// <param name="numberOfBenchmarksDPOffice">number of benchmarks on the site </param>
        /// <param name="dPOfficeConnection">Connection to dp remote</param>
        /// <returns></returns>
        public static SiteClass GetSiteWithNumberOfBenchmarks(long siteID, ref int numberOfBenchmarksDPOffice, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // This blank SiteClass is returned as it is when GetSite yields no row; three queries
            // run in turn on the caller's open connection, each reader closed before the next.
            SiteClass site = new SiteClass();

            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetSite", dPOfficeConnection))
            {

                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;


                // Declaring datareader

                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        // This result differs from the site lists: it has no company name or
                        // company ID columns, and creation time is in column 3 and last change in
                        // column 4, so the optional fields sit two columns lower.
                        site = new SiteClass(dataReaderForQueryOne.GetInt64(1), dataReaderForQueryOne.GetInt64(0));
                        site.Name = dataReaderForQueryOne.GetString(2);
                        site.TimeCreated = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(3));
                        site.LastChanged = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(4));
                        site.SiteStatus = (SiteStatus)dataReaderForQueryOne.GetInt16(5);
                        // With more than six columns the benchmark interval is read from column 6,
                        // NULL meaning daily, and NorthIsX from column 7; a NULL NorthIsX leaves
                        // the SiteClass default rather than forcing true as the site lists do.
                        if (dataReaderForQueryOne.FieldCount > 6)
                        {
                            if (dataReaderForQueryOne.IsDBNull(6))
                            {
                                site.HowOftenToCheckBenchmarks = SiteClass.HowOftenToCheckBenchmarksEnum.daily;
                            }
                            else
                            {
                                site.HowOftenToCheckBenchmarks = (SiteClass.HowOftenToCheckBenchmarksEnum)dataReaderForQueryOne.GetByte(6);
                            }
                            if (dataReaderForQueryOne.FieldCount > 6)
                            {
                                if (!dataReaderForQueryOne.IsDBNull(7))
                                {
                                    site.NorthIsX = dataReaderForQueryOne.GetBoolean(7);
                                }
                            }
                        }
                        if (dataReaderForQueryOne.FieldCount > 8)
                        {
                            if (dataReaderForQueryOne.IsDBNull(8))
                            {
                                site.HowOftenToAutoSyncDocumentation = SiteClass.HowOftenToAutoSyncDocumentationEnum.Each10Minutes;
                            }
                            else
                            {
                                site.HowOftenToAutoSyncDocumentation = (SiteClass.HowOftenToAutoSyncDocumentationEnum)dataReaderForQueryOne.GetByte(8);
                            }
                        }
                        if (dataReaderForQueryOne.FieldCount > 9)
                        {
                            if (dataReaderForQueryOne.IsDBNull(9))
                            {
                                // As in the site lists, NULL or 0 in the format column gives
                                // LandXml.
                                site.DocumentationFormatToExport = SiteClass.DocumentationFormatToExportEnum.LandXml;
                            }
                            else
                            {
                                if (dataReaderForQueryOne.GetByte(9) == 0)
                                {
                                    site.DocumentationFormatToExport = SiteClass.DocumentationFormatToExportEnum.LandXml;
                                }
                                else
                                {
                                    site.DocumentationFormatToExport = (SiteClass.DocumentationFormatToExportEnum)dataReaderForQueryOne.GetByte(9);
                                }
                            }
                        }

                    }
                }
            }

            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetFolderSetupID", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                // Declaring datareader
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        // Only when a folder setup row exists are FolderStructureID set and
                        // UseFolderStructure switched on; otherwise both keep their defaults.
                        site.FolderStructureID = dataReaderForQueryOne.GetInt64(0);
                        site.UseFolderStructure = true;
                    }
                }
            }

            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("NumberOfBenchmarks", dPOfficeConnection))
            {                
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;
                // Declaring datareader
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        // The count is written to the ref argument only if a row comes back;
                        // otherwise the caller's value is left unchanged.
                        numberOfBenchmarksDPOffice = dataReaderForQueryOne.GetInt32(0);
                    }
                }
            }

            return site;
        }

        /// <summary>
        /// Get one benchmark bais on siteID
        /// </summary>
        /// <param name="siteID">SiteID</param>
        /// <param name="dPOfficeConnection">Connection to remote database</param>
        /// <returns>The bechmark</returns>
        public static BenchmarkClass GetOneBenchmark(long siteID, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // If no benchmark row exists a fresh BenchmarkClass is returned; with several rows the
            // last one read is kept. The column mapping and the NULL-means-active rule match
            // GetAllBenchmarks.
            BenchmarkClass benchmark = new BenchmarkClass();
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetOneBenchmark2", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                //Add prarameter
                queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;
                //Read
                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {
                        benchmark = new BenchmarkClass();
                        benchmark.ID = dataReaderForQueryOne.GetInt64(0);
                        benchmark.SiteID = dataReaderForQueryOne.GetInt64(1);
                        benchmark.Northing = dataReaderForQueryOne.GetDouble(2);
                        benchmark.Easting = dataReaderForQueryOne.GetDouble(3);
                        benchmark.Height = dataReaderForQueryOne.GetDouble(4);
                        benchmark.CreatedByUserID = dataReaderForQueryOne.GetInt64(5);
                        benchmark.Official = dataReaderForQueryOne.GetBoolean(6);
                        benchmark.Name = dataReaderForQueryOne.GetString(7);
                        if (dataReaderForQueryOne.IsDBNull(8))
                        {
                            benchmark.Active = true;
                        }
                        else
                        {
                            benchmark.Active = dataReaderForQueryOne.GetBoolean(8);
                        }
                    }
                }
            }

            return benchmark;
        }

        #region MeasuringDevice

        /// <summary>
        /// Get all positionsystems on site
        /// </summary>
        /// <param name="site">Site that holds all navigation systems</param>
        /// <param name="standardNameBenchmarkAccuracy">Standard name of benchmarkaccuracy</param>
        /// <param name="dPOfficeConnection">Connection to zalrivia remote</param>
        /// <returns>All nav systems</returns>
        public static PositionSystemClass[] GetAllPositionSystemsOnSite(ClassDefinitions.SiteClass site, string standardNameBenchmarkAccuracy, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // Devices are read first and their benchmark accuracy is filled in a second pass;
            // dPOfficeConnection must be open for both.
            List<PositionSystemClass> navList = new List<ClassDefinitions.PositionSystemClass>();

            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllNavigationSystemsOnSite", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = site.ID;

                using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                {
                    while (dataReaderForQueryOne.Read())
                    {

                        PositionSystemClass nav = new PositionSystemClass(); ;

                        nav.ID = dataReaderForQueryOne.GetInt64(0);

                        nav.CurrentDeviceOnUnitName = dataReaderForQueryOne.GetString(1);

                        nav.LastUnitID = dataReaderForQueryOne.GetInt64(2);

                        nav.LastUserID = dataReaderForQueryOne.GetInt64(3);

                        // The site ID comes from the argument, not from the result set.
                        nav.CurrentSiteID = site.ID;

                        nav.TypeOfPositionSystem = (PositionSystemClass.TypeOfPositionSystemEnum)dataReaderForQueryOne.GetInt16(4);
                        

                        if(!dataReaderForQueryOne.IsDBNull(5))
                        {
                            nav.LastCommunicated = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(5));
                        }
                        else
                        {
                            // A NULL last-communication time becomes the default DateTime, its
                            // minimum value.
                            nav.LastCommunicated = new RentaDex.TimeDP.DateTimeDP(new DateTime());
                        }

                        if (!dataReaderForQueryOne.IsDBNull(6))
                        {
                            nav.LastDocumentationChanged = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(6));
                        }
                        else
                        {
                            // With no recorded documentation change or sync, the creation time
                            // held by the caller's site object is used instead.
                            nav.LastDocumentationChanged = site.TimeCreated;
                        }

                        if (!dataReaderForQueryOne.IsDBNull(7))
                        {
                            nav.LastSyncedDocumentation = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(7));
                        }
                        else
                        {
                            nav.LastSyncedDocumentation = site.TimeCreated;
                        }

                        // Longitude, latitude and height are read together only when column 8 is
                        // not NULL, and columns 9 and 10 are then read without their own NULL
                        // check; otherwise all three keep their defaults.
                        if (!dataReaderForQueryOne.IsDBNull(8))
                        {
                            nav.LongitudeGNSS = dataReaderForQueryOne.GetDouble(8);

                            nav.LatitudeGNSS = dataReaderForQueryOne.GetDouble(9);

                            nav.EllipsoidalHeightGNSS = dataReaderForQueryOne.GetDouble(10);
                        }


                        // The version string must be in a form Version accepts, such as 1.2.3;
                        // otherwise the constructor throws and the whole call fails.
                        nav.SoftwareVersion = new Version(dataReaderForQueryOne.GetString(11));

                        // GnssType is read without a NULL check, while FixType keeps its default
                        // when column 13 is NULL.
                        nav.GnssType = (PositionSystemClass.GNSSTypeEnum)dataReaderForQueryOne.GetByte(12);

                        if (!dataReaderForQueryOne.IsDBNull(13))
                        {
                            nav.FixType = (PositionSystemClass.FixTypeEnum)dataReaderForQueryOne.GetByte(13);
                        }

                        
                        // The three moved counters are read as bytes, while MovedToday in column
                        // 17 is an Int32.
                        nav.MovedSinceRestart = dataReaderForQueryOne.GetByte(14);
                        
                        nav.MovedThisDate = dataReaderForQueryOne.GetByte(15);
                        
                        nav.MovedLastSyncPeriod = dataReaderForQueryOne.GetByte(16);

                        nav.MovedToday = dataReaderForQueryOne.GetInt32(17);

                        if (!dataReaderForQueryOne.IsDBNull(18))
                        {
                            // The last user's name is kept only when LastUserID is non-zero and
                            // the column is not NULL; otherwise it is an empty string.
                            if (nav.LastUserID != 0)
                            {
                                nav.LastUserName = dataReaderForQueryOne.GetString(18);
                            }
                            else
                            {
                                nav.LastUserName = string.Empty;
                            }
                        }
                        else
                        {
                            nav.LastUserName = string.Empty;

                        }

                        navList.Add(nav);
                    }
                }

      
            }

            //Get benchmark accuracy
            for (int i = 0; i < navList.Count; i++)
            {
                // Each lookup runs its own query on the same connection, which is why this happens
                // after the device reader is disposed; one call per position system.
                navList[i].BenchmarkAccuracy = DocumentationOperations.GetBenchmarkAccuracyFromMachineIDNameAndSiteID(navList[i].CurrentDeviceOnUnitName,
                    site, navList[i].ID, standardNameBenchmarkAccuracy, dPOfficeConnection);
            }

            return navList.ToArray();
        }

        public static void InsertLinkSiteMeasuringDevice(long siteID, long measuringDeviceID, string machineName, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            // Declaring connection.
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("InsertLinkSiteMeasuringDevice", dPOfficeConnection))
            {
                // Links a measuring device to a site under machineName on the caller's open
                // connection.
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALSiteID", System.Data.SqlDbType.BigInt).Value = siteID;

                queryingCmd.Parameters.Add("@VALMeasuringDeviceID", System.Data.SqlDbType.BigInt).Value = measuringDeviceID;

                queryingCmd.Parameters.Add("@VALMeasuringDeviceName", System.Data.SqlDbType.NVarChar).Value = machineName;


                queryingCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Insert or update measurement device
        /// </summary>
        /// <param name="navClass"></param>
        /// <param name="dPOfficeConnection"></param>
        /// <returns></returns>
        public static long InsertOrUpdateMeasuringDevice(ClassDefinitions.PositionSystemClass navClass, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("InsertOrUpdateMeasuringDevice", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = navClass.ID;

                // The ID goes in and comes back through the same InputOutput parameter, and the
                // method returns whatever value the procedure leaves there.
                queryingCmd.Parameters["@VALID"].Direction = System.Data.ParameterDirection.InputOutput;

                queryingCmd.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = navClass.CurrentDeviceOnUnitName;

                queryingCmd.Parameters.Add("@VALLastMachineControlId", System.Data.SqlDbType.BigInt).Value = navClass.LastUnitID;

                queryingCmd.Parameters.Add("@VALLastUser", System.Data.SqlDbType.BigInt).Value = navClass.LastUserID;

                // Enums go through Convert.ToInt16 and Convert.ToByte, which throw
                // OverflowException for values outside the target range instead of wrapping.
                queryingCmd.Parameters.Add("@VAlType", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(navClass.TypeOfPositionSystem);

                queryingCmd.Parameters.Add("@ValSoftwareVersion", System.Data.SqlDbType.NVarChar).Value = navClass.SoftwareVersion.ToString();

                queryingCmd.Parameters.Add("@ValGNSSType", System.Data.SqlDbType.TinyInt).Value = Convert.ToByte(navClass.GnssType);
                
                queryingCmd.ExecuteNonQuery();

                // The direct cast to long needs the parameter to hold a non-null bigint after
                // execution; DBNull would throw InvalidCastException.
                return (long)queryingCmd.Parameters["@VALID"].Value;
            }
        }

        /// <summary>
        /// Update GNSS on nav
        /// </summary>
        /// <param name="navClass"></param>
        /// <param name="newDay">Indicate if it is a complete new day and not just a miscommunication for over a day</param>
        /// <param name="dPOfficeConnection"></param>
        public static void UpdateMeasuringDeviceGNSSPosition(ClassDefinitions.PositionSystemClass navClass, bool newDay, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {

            // MovedThisDate is recomputed from NumberOfMovedAddedToday and its current value and
            // written back to navClass before the call, so the caller's object changes even if the
            // database call fails.
            navClass.MovedThisDate = navClass.GetMovedToday(navClass.NumberOfMovedAddedToday, navClass.MovedThisDate);
            using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("UpdateMeasuringDeviceGNSSPosition", dPOfficeConnection))
            {
                queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmd.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = navClass.ID;

                queryingCmd.Parameters.Add("@VALLongitude", System.Data.SqlDbType.Float).Value = navClass.LongitudeGNSS;

                queryingCmd.Parameters.Add("@VALLatitude", System.Data.SqlDbType.Float).Value = navClass.LatitudeGNSS;

                queryingCmd.Parameters.Add("@VALEllipsoidalHeight", System.Data.SqlDbType.Float).Value = navClass.EllipsoidalHeightGNSS;

                queryingCmd.Parameters.Add("@VALFixType", System.Data.SqlDbType.TinyInt).Value = navClass.FixType;

                queryingCmd.Parameters.Add("@VAlMovedSinceRestart", System.Data.SqlDbType.TinyInt).Value = navClass.GetMovedSinceRestart();
                
                queryingCmd.Parameters.Add("@VAlMovedToday", System.Data.SqlDbType.TinyInt).Value = navClass.MovedThisDate;

                queryingCmd.Parameters.Add("@VAlMovedlastUpdatePeriod", System.Data.SqlDbType.TinyInt).Value = navClass.GetMovedlastSyncPeriod();

                // The count of minute-by-minute entries goes as TinyInt, which holds 0 to 255, so
                // a larger count cannot be stored in that type.
                queryingCmd.Parameters.Add("@VAlNumberMovedSinceRestart", System.Data.SqlDbType.TinyInt).Value = navClass.MovedMinuteByMinuteSinceRestart.Count;

                queryingCmd.Parameters.Add("@VAlNewDay", System.Data.SqlDbType.Bit).Value = newDay;

                queryingCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Set device synched
        /// </summary>
        /// <param name="positionSystemClass"></param>
        /// <param name="dPOfficeConnection"></param>
        public static void SetPositionSystemDocumentationSynced(ClassDefinitions.PositionSystemClass positionSystemClass, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            using (System.Data.SqlClient.SqlCommand queryingCmdSecond = new System.Data.SqlClient.SqlCommand("SetPositionSystemDocumentationSynced", dPOfficeConnection))
            {
                // Only the device ID is sent, on the caller's open connection.
                queryingCmdSecond.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmdSecond.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = positionSystemClass.ID;

                queryingCmdSecond.ExecuteNonQuery();

            }
        }

        /// <summary>
        /// Set device last point stored
        /// </summary>
        /// <param name="positionSystemClass"></param>
        /// <param name="dPOfficeConnection"></param>
        public static void SetPositionSystemlastTimePointStored(ClassDefinitions.PositionSystemClass positionSystemClass, System.Data.SqlClient.SqlConnection dPOfficeConnection)
        {
            using (System.Data.SqlClient.SqlCommand queryingCmdSecond = new System.Data.SqlClient.SqlCommand("SetPositionSystemlastTimePointStored", dPOfficeConnection))
            {
                queryingCmdSecond.CommandType = System.Data.CommandType.StoredProcedure;

                queryingCmdSecond.Parameters.Add("@VALID", System.Data.SqlDbType.BigInt).Value = positionSystemClass.ID;

                queryingCmdSecond.ExecuteNonQuery();

            }
        }
        #endregion

        #region Debug sbf and logs methods

        /// <summary>
        /// Upload SBF fil
        /// </summary>
        /// <param name="userID">User</param>
        /// <param name="machineID">MachineID</param>
        /// <param name="fileName">Filename</param>
        /// <param name="physicalFile">Bytearray</param>
        /// <param name="VersionNumber">version</param>
        /// <param name="serialNumberRover">serial</param>
        public static void UpLoadSBF(long userID, long machineID, string fileName, byte[] physicalFile, string VersionNumber, string serialNumberRover)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                openCon.Open();
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("UpLoadSBF", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    // Only the file name part of fileName is stored, e.g. logs\rover1.sbf becomes
                    // rover1.sbf; the bytes come from physicalFile, not from disk.
                    queryingCmd.Parameters.Add("@ValFileName", System.Data.SqlDbType.NVarChar).Value =Path.GetFileName(fileName);

                    queryingCmd.Parameters.Add("@ValVersionNumber", System.Data.SqlDbType.NVarChar).Value = VersionNumber;

                    queryingCmd.Parameters.Add("@ValSerialNumberRover", System.Data.SqlDbType.NVarChar).Value = serialNumberRover;

                    queryingCmd.Parameters.Add("@ValMachineID", System.Data.SqlDbType.BigInt).Value = machineID;

                    queryingCmd.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userID;

                    queryingCmd.Parameters.Add("@ValPhysicalFile", System.Data.SqlDbType.Image).Value = physicalFile;

                    queryingCmd.ExecuteNonQuery();
                }

                openCon.Close();
            }
        }

        /// <summary>
        /// Get all correction logs from remote database
        /// </summary>
        /// <param name="machineID">CoordinatorSerialNumber to find</param>
        /// <returns>returns empty array if None found</returns>
        public static CorrectionLogClass[] GetCorrectionLogs(long machineID)
        {
            List<CorrectionLogClass> correctionLogsToReturn = new List<CorrectionLogClass>();


            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                openCon.Open();

                // Logs read here carry only the capture time and no PhysicalFile; the bytes are
                // fetched per log later through GetCorrectionLog.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetCorrectionLogs", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@ValCoordinatorSerial", System.Data.SqlDbType.BigInt).Value = machineID;

                    // Declaring datareader
                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            CorrectionLogClass correctionLogClass = new CorrectionLogClass();

                            correctionLogClass.CoordinatorSerial = machineID;

                            correctionLogClass.TimeTaken = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(0));

                            correctionLogsToReturn.Add(correctionLogClass);
                        }
                    }
                }

                // Company info is looked up once for the serial and copied to every log, since all
                // logs share that serial.
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetCompanyInfoFromCoordinatorSerial", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@ValCoordinatorSerial", System.Data.SqlDbType.BigInt).Value = machineID;

                    // If no company row is found, every log keeps the preset company ID 2 and an
                    // empty name; with several rows the last one wins.
                    long companyID = 2;
                    string companyName = string.Empty;
                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            companyID = dataReaderForQueryOne.GetInt64(0);

                            companyName = dataReaderForQueryOne.GetString(1);
                        }
                    }


                    for (int j = 0; j < correctionLogsToReturn.Count; j++)
                    {
                        correctionLogsToReturn[j].CompanyID = companyID;
                        correctionLogsToReturn[j].CompanyName = companyName;
                    }
                }
            }
            return correctionLogsToReturn.ToArray();
        }

        /// <summary>
        /// Export correctionlog to directory
        /// </summary>
        /// <param name="directoryName">Where to store</param>
        /// <param name="correctionLogToExport">The correction to store found through CoordinatorSerial</param>
        public static void ExportCorrectionLog(string directoryName, CorrectionLogClass correctionLogToExport, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            byte[] correctionLogBytes = GetCorrectionLog(correctionLogToExport, progressWatcher);

            // The file is named after the coordinator serial with a .txt extension: serial 4711 in
            // logs gives logs\4711.txt.
            string pathWithFileName = directoryName + "\\" + correctionLogToExport.CoordinatorSerial + ".txt";
            ZalriViaIOMethods.FileMethods.WriteAllBytes(pathWithFileName, correctionLogBytes);
        }

        /// <summary>
        /// Get all correctionlogs according to access right by a company
        /// </summary>
        /// <param name="companyID">Make sure the correction log is in one of the users sites</param>
        /// <returns>Array of all correction logs</returns>
        public static ClassDefinitions.CorrectionLogClass[] GetAllCorrectionLogsWhereCompanyHaveAccessRights(long companyID)
        {
            List<ClassDefinitions.CorrectionLogClass> correctionLogs = new List<ClassDefinitions.CorrectionLogClass>();

            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {

                openCon.Open();


                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetAllCorrectionLogsWhereCompanyHaveAccessRights", openCon))
                {

                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    // Declaring datareader
                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            ClassDefinitions.CorrectionLogClass correctionLog = new ClassDefinitions.CorrectionLogClass();

                            correctionLog.CoordinatorSerial = dataReaderForQueryOne.GetInt64(0);

                            // The file bytes come with every row through GetValue and a cast,
                            // without SequentialAccess, so each whole log is held in memory; a
                            // NULL in that column would fail the cast.
                            correctionLog.PhysicalFile = (byte[])dataReaderForQueryOne.GetValue(1);

                            correctionLog.TimeTaken = new RentaDex.TimeDP.DateTimeDP(dataReaderForQueryOne.GetDateTime(2));

                            correctionLogs.Add(correctionLog);
                        }
                    }
                }




                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetCompanyInfoFromCoordinatorSerial", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    // The serial parameter is added once without a value and set for each log, so
                    // one lookup runs per log after the first reader has closed.
                    queryingCmd.Parameters.Add("@ValCoordinatorSerial", System.Data.SqlDbType.BigInt);

                    for (int i = 0; i < correctionLogs.Count; i++)
                    {
                        queryingCmd.Parameters["@ValCoordinatorSerial"].Value = correctionLogs[i].CoordinatorSerial;


                        // Same defaults as GetCorrectionLogs: ID 2 and an empty name when no
                        // company row is found.
                        long companyIDt = 2;
                        string companyName = string.Empty;
                        using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                        {
                            while (dataReaderForQueryOne.Read())
                            {
                                companyIDt = dataReaderForQueryOne.GetInt64(0);

                                companyName = dataReaderForQueryOne.GetString(1);
                            }
                        }

                        correctionLogs[i].CompanyID = companyIDt;
                        correctionLogs[i].CompanyName = companyName;
                    }
                }
            }
            return correctionLogs.ToArray();
        }

        /// <summary>
        /// Get the correctionlog with the choosen coordinator serial and time taken
        /// </summary>
        /// <param name="correctionLog">used to determine which correctionlog</param>
        /// <returns>the correction log, else return a empty byte array</returns>
        public static byte[] GetCorrectionLog(ClassDefinitions.CorrectionLogClass correctionLog, ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher progressWatcher)
        {
            List<byte[]> bytes = new List<byte[]>();
            // The list starts with an empty array so element 0 exists when no row matches; each
            // row clears it and adds its bytes, so the last row wins. No match returns an empty
            // array, two matches return the second file.
            bytes.Add(new byte[0]);

            // Declaring connection.
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetCorrectionLog", openCon))
                {
                    queryingCmd.CommandTimeout = ZalriViaIOMethods.SQLHelperMethods.CommandTimeOutReadingImage;
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALCoordinatorSerial", System.Data.SqlDbType.BigInt).Value = correctionLog.CoordinatorSerial;
                    // The log is identified by serial plus TimeTaken in UTC, so the time must
                    // match the stored value exactly.
                    queryingCmd.Parameters.Add("@VALTimeTaken", System.Data.SqlDbType.DateTime).Value = correctionLog.TimeTaken.UtcDateTime;
                    openCon.Open();
                    // Declaring datareader
                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            bytes.Clear();

                            bytes.Add(ZalriViaIOMethods.SQLHelperMethods.ReadImageSQL(dataReaderForQueryOne, 0, progressWatcher, 1));
                        }
                    }
                }

                openCon.Close();
            }


            return bytes.ToArray()[0];
        }

        /// <summary>
        /// Store server harvester debug information
        /// </summary>
        /// <param name="coordinatorID">CoordinatorSerial</param>
        /// <param name="toLog">what to log (zip(csv))</param>
        /// <returns>Primary id to link sbf file to this log</returns>
        public static long InsertDebugLogsHarvester(long coordinatorID, string toLog)
        {
            long id = 0;
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                openCon.Open();
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("InsertDebugLogsHarvester2", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@ValCoordinatorSerial", System.Data.SqlDbType.BigInt).Value = coordinatorID;

                    queryingCmd.Parameters.Add("@ValText", System.Data.SqlDbType.NVarChar).Value = toLog;

                    // The ID parameter is output-only; after execution it holds the new row's key,
                    // which the cast to long requires to be non-null.
                    queryingCmd.Parameters.Add("@ValId", System.Data.SqlDbType.BigInt);

                    queryingCmd.Parameters["@ValId"].Direction = System.Data.ParameterDirection.Output;

                    queryingCmd.ExecuteNonQuery();

                    id = (long)queryingCmd.Parameters["@ValId"].Value;
                }
                openCon.Close();
            }


            return id;
        }


        #endregion

        #region Message prop. methods


        /// <summary>
        /// Find message to plan
        /// </summary>
        /// <param name="planClass">planclass the message belong to</param>
        public static void GetCommentsToPlanFile(ref ClassDefinitions.PlanClass planClass)
        {
            // The comment is replaced with an empty MessageClass before the query, so a plan
            // without a stored comment ends with an empty message rather than an earlier one; with
            // several rows the last subject and body win.
            planClass.Comment = new ClassDefinitions.MessageClass();

            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("GetCommentsToPlanFile", openCon))
                {
                    queryingCmd.CommandTimeout = ZalriViaIOMethods.SQLHelperMethods.CommandTimeOutReadingImage;
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALPlanID", System.Data.SqlDbType.BigInt).Value = planClass.ID;
                    openCon.Open();
                    // Declaring datareader
                    using (System.Data.SqlClient.SqlDataReader dataReaderForQueryOne = queryingCmd.ExecuteReader())
                    {
                        while (dataReaderForQueryOne.Read())
                        {
                            planClass.Comment.Subject = dataReaderForQueryOne.GetString(0);
                            planClass.Comment.Body = dataReaderForQueryOne.GetString(1);
                        }
                    }
                }

                openCon.Close();
            }
        }

        /// <summary>
        /// Store a comment to a plan
        /// </summary>
        /// <param name="planID">PlanID</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">body</param>
        public static void StoreCommentsToPlanClass(long planID, string subject, string body)
        {
            using (System.Data.SqlClient.SqlConnection openCon = new System.Data.SqlClient.SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (System.Data.SqlClient.SqlCommand queryingCmd = new System.Data.SqlClient.SqlCommand("StoreCommentsToPlanClass", openCon))
                {
                    queryingCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    queryingCmd.Parameters.Add("@VALPlanID", System.Data.SqlDbType.BigInt).Value = planID;

                    queryingCmd.Parameters.Add("@VALSubject", System.Data.SqlDbType.NVarChar).Value = subject;

                    queryingCmd.Parameters.Add("@VALBody", System.Data.SqlDbType.NVarChar).Value = body;
                    openCon.Open();
                    queryingCmd.ExecuteNonQuery();
                }
            }
        }

        #endregion
    }
}
