/*
 * Reads and writes access rights that companies grant to users and to other companies, against the
 * office database. Reads go through the stored procedure
 * GetUsersAndCompaniesThatHaveAccessToCompany, whose first result set holds users and their flags
 * and whose second holds companies and their flags; results come back through ref arrays that are
 * parallel by index. GetAccessRightsOfUserOnParticularSite builds on the subtree reader: it starts
 * from the user's own-company rights and then raises flags from grants found across the site's
 * company and its sub-companies. Writes use a stored procedure for user grants and OfficeContext
 * for company grants.
 */
using ZalriVia.Business.Entities;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace ZalriVia.Data.RemoteStorage.OfficeOperations
{
    public class AccessOperations
    {
        public static void GetUsersAndCompaniesThatHaveDirectAccessToSite(long siteID, ref UserClass[] users, ref AccessRightsDataBase[] accessRightsUsers, ref CompanyClass[] companies, ref AccessRightsDataBase[] accessRightsCompanies)
        {
        }

        public static CompanyClass[] GetAllCompaniesWhereUserCanGiveSiteAccessrights(UserClass userClass)
        {
            return new CompanyClass[0];
        }

        /// <summary>
        /// Builds the effective rights of one user on one site; flags are only ever raised after
        /// the starting copy, never cleared.
        /// </summary>
        public static AccessRightsDataBase GetAccessRightsOfUserOnParticularSite(UserClass userGettingRights, SiteClass siteToGetRightsOn)
        {
            // Returned as is when the site's company is not found in the loop below and no grant
            // matches.
            AccessRightsDataBase accessRightsToGet = new AccessRightsDataBase();

            #region Find access rights given from companies in the same team as the user getting the rights
            // Matches when the site's company is among the companies returned for the user's own
            // company ID; the first match stops the search.
            foreach (CompanyClass companyTemp in CompanyOperations.GetCompanyAndSubCompanies(userGettingRights.CompanyID))
            {
                if (companyTemp.ID == siteToGetRightsOn.CompanyID)
                {
                    AccessRightsDataBase ownRights = userGettingRights.AccessRightsInOwnCompany;
                    // Copies field by field instead of taking the reference, so the later
                    // assignments to accessRightsToGet cannot change the user's
                    // AccessRightsInOwnCompany object; ProgramUpdateAdministration is included
                    // here.
                    accessRightsToGet = new AccessRightsDataBase()
                    {
                        SiteAdministration = ownRights.SiteAdministration,
                        UpLoadPlanFiles = ownRights.UpLoadPlanFiles,
                        UserAdministration = ownRights.UserAdministration,
                        CompanyAdministration = ownRights.CompanyAdministration,
                        UpdatesAdministration = ownRights.UpdatesAdministration,
                        ProgramUpdateAdministration = ownRights.ProgramUpdateAdministration,
                        UpLoadDocumentation = ownRights.UpLoadDocumentation,
                        ReadFiles = ownRights.ReadFiles
                    };
                    break;
                }
            }
            #endregion

            #region Find companies and user that have access to the site
            UserClass[] users = new UserClass[0];
            AccessRightsDataBase[] accessRightsUsers = new AccessRightsDataBase[0];
            CompanyClass[] companies = new CompanyClass[0];
            AccessRightsDataBase[] accessRightsCompanies = new AccessRightsDataBase[0];
            CompanyClass[] companiesGivingAccessToUsers = new CompanyClass[0];
            CompanyClass[] companiesGivingAccessToCompanies = new CompanyClass[0];
            // Fills the four ref arrays with every grant made by the site's company or any of its
            // sub-companies; the two giving-company arrays are filled but not read afterwards.
            GetUsersAndCompaniesThatHaveAccessToCompanyAndSubCompanies(siteToGetRightsOn.CompanyID, ref users, ref accessRightsUsers, ref companies, ref accessRightsCompanies, ref companiesGivingAccessToUsers, ref companiesGivingAccessToCompanies);

            // Scans every row without breaking, because the same user can appear once per granting
            // company; each matching row can only add flags.
            for (int index = 0; index < users.Length; index++)
            {
                if (users[index].ID == userGettingRights.ID)
                {
                    if (accessRightsUsers[index].UpLoadPlanFiles)
                    {
                        accessRightsToGet.UpLoadPlanFiles = true;
                    }
                    // Site administration implies plan-file upload, so both flags are set
                    // together.
                    if (accessRightsUsers[index].SiteAdministration)
                    {
                        accessRightsToGet.SiteAdministration = true;
                        accessRightsToGet.UpLoadPlanFiles = true;
                    }
                }
            }

            // Company grants apply only when the granting target is the user's own company.
            for (int index = 0; index < companies.Length; index++)
            {
                if (companies[index].ID == userGettingRights.CompanyID)
                {
                    // A company grant passes through only if the user also holds the same right in
                    // their own company; for example, a company grant with SiteAdministration true
                    // for a user whose own SiteAdministration is false adds nothing from that
                    // check.
                    if (accessRightsCompanies[index].UpLoadPlanFiles && userGettingRights.AccessRightsInOwnCompany.UpLoadPlanFiles)
                    {
                        accessRightsToGet.UpLoadPlanFiles = true;
                    }
                    if (accessRightsCompanies[index].SiteAdministration && userGettingRights.AccessRightsInOwnCompany.SiteAdministration)
                    {
                        accessRightsToGet.SiteAdministration = true;
                        accessRightsToGet.UpLoadPlanFiles = true;
                    }
                }
            }
            #endregion

            // Only UpLoadPlanFiles and SiteAdministration can be changed by the grant loops; the
            // other flags stay as copied or constructed.
            return accessRightsToGet;
        }

        /// <summary>
        /// Records a grant from a company to a user by calling the CreateNewUserAccess stored
        /// procedure with the two IDs and seven bit flags.
        /// </summary>
        public static void CreateNewAccessRightsUser(long companyIDGivingAccess, long userIDGettingAccess, AccessRightsDataBase accessRights)
        {
            using (SqlConnection sqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlCommand = new SqlCommand("CreateNewUserAccess", sqlConnection))
                {
                    sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;

                    sqlCommand.Parameters.Add("@VALCompanyIDThatGivesAccessRight", System.Data.SqlDbType.BigInt).Value = companyIDGivingAccess;
                    sqlCommand.Parameters.Add("@VALUserIDGettingAccessRight", System.Data.SqlDbType.BigInt).Value = userIDGettingAccess;
                    sqlCommand.Parameters.Add("@VALSitesAdministration", System.Data.SqlDbType.Bit).Value = accessRights.SiteAdministration;
                    sqlCommand.Parameters.Add("@VALUploadPlanFiles", System.Data.SqlDbType.Bit).Value = accessRights.UpLoadPlanFiles;
                    sqlCommand.Parameters.Add("@VALUserAdministration", System.Data.SqlDbType.Bit).Value = accessRights.UserAdministration;
                    sqlCommand.Parameters.Add("@VALCompanyAdministration", System.Data.SqlDbType.Bit).Value = accessRights.CompanyAdministration;
                    sqlCommand.Parameters.Add("@VALUpdatesAdministration", System.Data.SqlDbType.Bit).Value = accessRights.UpdatesAdministration;
                    sqlCommand.Parameters.Add("@VALUploadDocumentation", System.Data.SqlDbType.Bit).Value = accessRights.UpLoadDocumentation;
                    sqlCommand.Parameters.Add("@VALReadFiles", System.Data.SqlDbType.Bit).Value = accessRights.ReadFiles;

                    // The connection is opened only after all parameters are set, and both the
                    // command and connection are disposed by the using blocks even if execution
                    // throws.
                    sqlConnection.Open();
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Records a grant from one company to another through OfficeContext, passing the same
        /// seven flags in the same order as the user variant, then SaveChanges persists it before
        /// the context is disposed.
        /// </summary>
        public static void CreateNewAccessRightsCompany(long companyIDGivingAccess, long companyIDGettingAccess, AccessRightsDataBase accessRights)
        {
            using (OfficeContext officeContext = new OfficeContext())
            {
                officeContext.CreateNewCompanyAccess(companyIDGivingAccess, companyIDGettingAccess, accessRights.SiteAdministration, accessRights.UpLoadPlanFiles, accessRights.UserAdministration, accessRights.CompanyAdministration, accessRights.UpdatesAdministration, accessRights.UpLoadDocumentation, accessRights.ReadFiles);
                officeContext.SaveChanges();
            }
        }

        /// <summary>
        /// Loads the users and companies that hold grants from one company; users[i] pairs with
        /// companyAccessRightsUser[i] and companies[i] with companyAccessRightsCompany[i].
        /// </summary>
        public static void GetUsersAndCompaniesThatHaveAccessToCompany(long companyID, ref UserClass[] users, ref AccessRightsDataBase[] companyAccessRightsUser, ref CompanyClass[] companies, ref AccessRightsDataBase[] companyAccessRightsCompany)
        {
            using (SqlConnection sqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlCommand = new SqlCommand("GetUsersAndCompaniesThatHaveAccessToCompany", sqlConnection))
                {
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    ArrayList tempUsers = new ArrayList();
                    ArrayList tempUsersCompany = new ArrayList();
                    ArrayList tempCompanies = new ArrayList();
                    ArrayList tempCompaniesCompany = new ArrayList();

                    sqlCommand.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;
                    sqlConnection.Open();

                    // A NULL in any column read below makes GetInt64, GetString or GetBoolean
                    // throw, and then the ref arrays not yet assigned keep the caller's values.
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            // First result set layout: columns 2 and 0 go to the UserClass
                            // constructor in that order, column 1 is the first name, columns 3 to
                            // 9 are the seven flags.
                            UserClass userTemp = new UserClass(sqlDataReader.GetInt64(2), sqlDataReader.GetInt64(0));
                            userTemp.FirstName = sqlDataReader.GetString(1);
                            tempUsers.Add(userTemp);
                            AccessRightsDataBase userAccessRightsCompany = new AccessRightsDataBase()
                            {
                                SiteAdministration = sqlDataReader.GetBoolean(3),
                                UpLoadPlanFiles = sqlDataReader.GetBoolean(4),
                                UserAdministration = sqlDataReader.GetBoolean(5),
                                CompanyAdministration = sqlDataReader.GetBoolean(6),
                                UpdatesAdministration = sqlDataReader.GetBoolean(7),
                                UpLoadDocumentation = sqlDataReader.GetBoolean(8),
                                ReadFiles = sqlDataReader.GetBoolean(9)
                            };
                            tempUsersCompany.Add(userAccessRightsCompany);

                        }
                        // The user arrays are assigned before the second result set is read, so a
                        // failure there leaves users updated but companies unchanged.
                        users = (UserClass[])tempUsers.ToArray(typeof(UserClass));
                        companyAccessRightsUser = (AccessRightsDataBase[])tempUsersCompany.ToArray(typeof(AccessRightsDataBase));
                        // Moves to the companies result set; if the procedure returns no second
                        // set, NextResult returns false and the loop below reads nothing, giving
                        // empty company arrays.
                        sqlDataReader.NextResult();
                        
                        while (sqlDataReader.Read())
                        {
                            CompanyClass companyTemp = new CompanyClass(sqlDataReader.GetInt64(0));//0 CompanyID
                            companyTemp.Name = sqlDataReader.GetString(1);
                            tempCompanies.Add(companyTemp);
                            // Second result set layout: column 1 is the name and columns 2 to 8
                            // are the seven flags, shifted one left compared with the user rows.
                            AccessRightsDataBase CompanyAccessRightsCompany = new AccessRightsDataBase()
                            {
                                SiteAdministration = sqlDataReader.GetBoolean(2),
                                UpLoadPlanFiles = sqlDataReader.GetBoolean(3),
                                UserAdministration = sqlDataReader.GetBoolean(4),
                                CompanyAdministration = sqlDataReader.GetBoolean(5),
                                UpdatesAdministration = sqlDataReader.GetBoolean(6),
                                UpLoadDocumentation = sqlDataReader.GetBoolean(7),
                                ReadFiles = sqlDataReader.GetBoolean(8)
                            };
                            tempCompaniesCompany.Add(CompanyAccessRightsCompany);

                        }
                        companies = (CompanyClass[])tempCompanies.ToArray(typeof(CompanyClass));
                        companyAccessRightsCompany = (AccessRightsDataBase[])tempCompaniesCompany.ToArray(typeof(AccessRightsDataBase));
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same stored procedure once per company in the subtree and concatenates all
        /// rows, adding two arrays that record which looped company each user row and company row
        /// came from.
        /// </summary>
        public static void GetUsersAndCompaniesThatHaveAccessToCompanyAndSubCompanies(long companyID, ref UserClass[] users, ref AccessRightsDataBase[] companyAccessRightsUser, ref CompanyClass[] companies, ref AccessRightsDataBase[] companyAccessRightsCompany, ref CompanyClass[] companyGivingAccessRightsUser, ref CompanyClass[] companyGivingAccessRightsCompany)
        {
            // The subtree is fetched before the connection opens; if it is empty, all six ref
            // arrays become empty.
            CompanyClass[] companiesToLoopThrough = CompanyOperations.GetCompanyAndSubCompanies(companyID);
            using (SqlConnection sqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // One connection is opened once and shared by every command in the loop; each
                // reader is disposed before the next command runs, since a connection allows only
                // one open reader at a time unless multiple active result sets are enabled.
                sqlConnection.Open();
                ArrayList tempUsers = new ArrayList();
                ArrayList tempUsersCompany = new ArrayList();
                ArrayList tempCompanies = new ArrayList();
                ArrayList tempCompaniesCompany = new ArrayList();
                ArrayList tempGivingUsers = new ArrayList();
                ArrayList tempGivingCompanies = new ArrayList();
                foreach (CompanyClass companyToLoop in companiesToLoopThrough)
                {
                    using (SqlCommand sqlCommand = new SqlCommand("GetUsersAndCompaniesThatHaveAccessToCompany", sqlConnection))
                    {
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyToLoop.ID;
                        // Row layout matches GetUsersAndCompaniesThatHaveAccessToCompany, with the
                        // same NULL rule per column.
                        using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                        {
                            while (sqlDataReader.Read())
                            {
                                UserClass userTemp = new UserClass(sqlDataReader.GetInt64(2), sqlDataReader.GetInt64(0));
                                userTemp.FirstName = sqlDataReader.GetString(1);
                                tempUsers.Add(userTemp);
                                AccessRightsDataBase userAccessRightsCompany = new AccessRightsDataBase()
                                {
                                    SiteAdministration = sqlDataReader.GetBoolean(3),
                                    UpLoadPlanFiles = sqlDataReader.GetBoolean(4),
                                    UserAdministration = sqlDataReader.GetBoolean(5),
                                    CompanyAdministration = sqlDataReader.GetBoolean(6),
                                    UpdatesAdministration = sqlDataReader.GetBoolean(7),
                                    UpLoadDocumentation = sqlDataReader.GetBoolean(8),
                                    ReadFiles = sqlDataReader.GetBoolean(9)
                                };
                                tempUsersCompany.Add(userAccessRightsCompany);
                                // Keeps the giving array index-aligned with users; for example, if
                                // company A yields two users and B yields one, users has three
                                // entries and this array becomes A, A, B.
                                tempGivingUsers.Add(companyToLoop);

                            }
                            sqlDataReader.NextResult();
                            while (sqlDataReader.Read())
                            {
                                CompanyClass companyTemp = new CompanyClass(sqlDataReader.GetInt64(0));//0 CompanyID
                                companyTemp.Name = sqlDataReader.GetString(1);
                                tempCompanies.Add(companyTemp);
                                AccessRightsDataBase CompanyAccessRightsCompany = new AccessRightsDataBase()
                                {
                                    SiteAdministration = sqlDataReader.GetBoolean(2),
                                    UpLoadPlanFiles = sqlDataReader.GetBoolean(3),
                                    UserAdministration = sqlDataReader.GetBoolean(4),
                                    CompanyAdministration = sqlDataReader.GetBoolean(5),
                                    UpdatesAdministration = sqlDataReader.GetBoolean(6),
                                    UpLoadDocumentation = sqlDataReader.GetBoolean(7),
                                    ReadFiles = sqlDataReader.GetBoolean(8)
                                };
                                tempCompaniesCompany.Add(CompanyAccessRightsCompany);
                                // Same alignment for company rows, so
                                // companyGivingAccessRightsCompany[i] is the company whose grant
                                // produced companies[i].
                                tempGivingCompanies.Add(companyToLoop);
                            }
                        }
                    }
                }
                // Arrays are built only after all companies are read, so an exception anywhere in
                // the loop leaves every ref argument unchanged; the same user or company may
                // appear more than once.
                users = (UserClass[])tempUsers.ToArray(typeof(UserClass));
                companyAccessRightsUser = (AccessRightsDataBase[])tempUsersCompany.ToArray(typeof(AccessRightsDataBase));
                companies = (CompanyClass[])tempCompanies.ToArray(typeof(CompanyClass));
                companyAccessRightsCompany = (AccessRightsDataBase[])tempCompaniesCompany.ToArray(typeof(AccessRightsDataBase));
                companyGivingAccessRightsUser = (CompanyClass[])tempGivingUsers.ToArray(typeof(CompanyClass));
                companyGivingAccessRightsCompany = (CompanyClass[])tempGivingCompanies.ToArray(typeof(CompanyClass));
            }
        }
    }
}
