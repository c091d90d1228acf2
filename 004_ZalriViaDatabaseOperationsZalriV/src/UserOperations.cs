/*
 * Runs stored procedures against the office database to look up, check, create, update and mark
 * deleted users, and to collect email address lists. Most methods build their own connection from
 * RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase, open it, and let the using blocks
 * dispose of it. The overloads that take a SqlConnection instead run on the caller's connection,
 * which must already be open; this lets several lookups share one connection. The class keeps no
 * state between calls. Result rows are mapped onto UserClass by column position, so each method
 * depends on the column order its procedure returns.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Data.SqlClient;
using ClassDefinitions;
using RentaDex.TimeDP;

namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    /// <summary>
    /// Operations that can be done to the database regarding users etc
    /// </summary>
    public class UserOperations
    {

        /// <summary>
        /// Filter out all users that are deleted
        /// </summary>
        /// <param name="users"></param>
        public static void FilterOutDeletedUsers(ref UserClass[] users)
        {
            // Collects the users that pass the check, in their original order. The ArrayList is
            // untyped, so it is turned back into a UserClass array only at the end.
            System.Collections.ArrayList nonDeletedUsers = new System.Collections.ArrayList();
            // One connection and one command are reused for every user in the array, so the
            // procedure is called once per user over a single open connection.
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand isUserDeletedCommand = new SqlCommand("IsUserDeleted", dPCloudConnection))
                {
                    dPCloudConnection.Open();
                    isUserDeletedCommand.CommandType = CommandType.StoredProcedure;
                    // Example: for users [A, B, C] where only B is reported deleted, the loop adds
                    // A and C and the caller's array becomes [A, C]. A user for whom the procedure
                    // returns no row is dropped as well, because only rows that are read can add
                    // an entry.
                    for (int index = 0; index < users.Length; index++)
                    {
                        // The parameter is added fresh on every pass and removed again at the end
                        // of the pass. Without the Clear below, the collection would gain one more
                        // @VALUserID for each user.
                        isUserDeletedCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = users[index].ID;
                        using (SqlDataReader reader = isUserDeletedCommand.ExecuteReader())
                        {
                            // Each row returned for the current user is checked on its own, so a
                            // user is added once per non-deleted row the procedure returns.
                            while (reader.Read())
                            {
                                bool deleted = reader.GetBoolean(0);
                                if (!deleted)
                                {
                                    nonDeletedUsers.Add(users[index]);
                                }
                            }
                        }
                        // Must run after the reader is disposed and before the next iteration adds
                        // the parameter again.
                        isUserDeletedCommand.Parameters.Clear();
                    }

                    // Replaces the caller's array reference with a new array. The array object
                    // that was passed in is left as it was. An empty input gives an empty array,
                    // and the connection is still opened.
                    users = (UserClass[])nonDeletedUsers.ToArray(typeof(UserClass));
                }//end using
            }//end using
        }//end method

        /// <summary>
        /// Get all users that the user has access rights to see
        /// </summary>
        /// <param name="userClass"></param>
        /// <param name="filterOutDeleted"></param>
        /// <returns></returns>
        public static UserClass[] GetAllUsersWhereUserHaveAccessrights(UserClass userClass, bool filterOutDeleted)
        {        
            // Holds the users that pass the deleted filter. When the procedure returns no rows,
            // the method returns an empty array, not null.
            System.Collections.ArrayList users = new System.Collections.ArrayList();
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getUsersCommand = new SqlCommand("GetAllUsersWhereUserHaveAccessrights2", dPCloudConnection))
                {
                    getUsersCommand.CommandType = CommandType.StoredProcedure;
                    // Both the company and the id of the requesting user are sent. Which users
                    // come back is decided entirely by the stored procedure.
                    getUsersCommand.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = userClass.CompanyID;
                    getUsersCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userClass.ID;
                    dPCloudConnection.Open();
                    using (SqlDataReader reader = getUsersCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns are read by position: 0 and 1 feed the constructor, 2 to 6
                            // are text fields, 8 is the user type, 9 is the deleted flag and 10 is
                            // the last login time. Column 7 is not read. GetString and GetDateTime
                            // throw on NULL, so these columns must always hold a value.
                            UserClass aUser = new UserClass(reader.GetInt64(1), reader.GetInt64(0));
                            aUser.Username = reader.GetString(2);
                            aUser.CompanyName = reader.GetString(5);
                            aUser.Country = reader.GetString(6);
                            aUser.FirstName = reader.GetString(3);
                            aUser.FamilyName = reader.GetString(4);
                            // The SmallInt column is read as a short and cast straight to the
                            // enum. A number with no matching enum member still becomes an enum
                            // value, without any error.
                            aUser.UserType = (UserType)reader.GetInt16(8);
                            aUser.LastLoggedIn = new DateTimeDP(reader.GetDateTime(10));
                            bool deleted = reader.GetBoolean(9);
                            // A row is kept unless it is deleted and filtering is requested. With
                            // filterOutDeleted false every row is kept. With it true, a row whose
                            // column 9 is true is skipped.
                            if ((!deleted) || (!filterOutDeleted))
                            {
                                users.Add(aUser);
                            }
                        }
                    }
                }//end using
            }//end using
            return (UserClass[])users.ToArray(typeof(UserClass));
        }//end method

        /// <summary>
        /// Check if the username and the password is OK
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool IsUsernameAndPasswordOK(string username, string password, ref long userID,
            SqlConnection dPOfficeConnection)
        {
            // Stays false unless the procedure returns at least one row. A matching row is taken
            // as proof that the username and password are correct.
            bool usernameAndPasswordOK = false;
            // Uses the caller's connection without opening or closing it. ExecuteReader throws if
            // that connection is not open, or if another reader is still open on it.
            using (SqlCommand checkUsernameAndPasswordCommand = new SqlCommand("CheckUsernameAndPassword", dPOfficeConnection))
            {
                checkUsernameAndPasswordCommand.CommandType = CommandType.StoredProcedure;
                // Both values are sent as NVarChar parameters, and the comparison itself is done
                // by the stored procedure.
                checkUsernameAndPasswordCommand.Parameters.Add("@VALUsername", SqlDbType.NVarChar).Value = username;
                checkUsernameAndPasswordCommand.Parameters.Add("@VALPassword", SqlDbType.NVarChar).Value = password;
                using (SqlDataReader reader = checkUsernameAndPasswordCommand.ExecuteReader())
                {
                    // If no row comes back, userID keeps whatever value the caller passed in. If
                    // several rows come back, the id from the last one wins.
                    while (reader.Read())
                    {
                        userID = reader.GetInt64(0);
                        usernameAndPasswordOK = true;
                    }
                    reader.Close();
                }
            }//end using
            return usernameAndPasswordOK;
        }//end method

        /// <summary>
        /// Check if the username is already present in the database
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static bool IsUserNamePresent(string username)
        {
            // The id found by the lookup goes into this local and is then thrown away; only the
            // yes or no answer is returned.
            long userID = 0;
            return IsUserNamePresent(username,ref userID);
        }//end method

        /// <summary>
        /// Check if the username is already present in the database
        /// </summary>
        /// <param name="username"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static bool IsUserNamePresent(string username, ref long userID)
        {
            bool userNameIsPresent = false;
            // Opens a private connection, so this can be called without one. Its open and close
            // have no effect on any connection the caller holds.
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand checkUserNameCommand = new SqlCommand("IsUserNamePresent", dPCloudConnection))
                {
                    checkUserNameCommand.CommandType = CommandType.StoredProcedure;
                    checkUserNameCommand.Parameters.Add("@VALUserName", SqlDbType.NVarChar).Value = username;
                    dPCloudConnection.Open();
                    using (SqlDataReader reader = checkUserNameCommand.ExecuteReader())
                    {
                        // Same pattern as the password check: any returned row means the name
                        // exists, and userID is overwritten only in that case, with the last row's
                        // id.
                        while (reader.Read())
                        {
                            userID = reader.GetInt64(0);
                            userNameIsPresent = true;
                        }
                    }
                }
                dPCloudConnection.Close();
            }//end using
            return userNameIsPresent;
        }//end method

        /// <summary>
        /// Check if the userID is present in the database
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static bool UserIDExists(long userID)
        {
            bool userIDExists = false;
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand userIDExistsCommand = new SqlCommand("UserIDExists", dPCloudConnection))
                {
                    userIDExistsCommand.CommandType = CommandType.StoredProcedure;
                    userIDExistsCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                    dPCloudConnection.Open();
                    // ExecuteScalar returns the first column of the first row. The cast requires
                    // the procedure to return an int there; a different type, or no row at all,
                    // makes the cast throw.
                    int answer = (int)userIDExistsCommand.ExecuteScalar();
                    // Any positive value counts as existing. Zero or a negative value gives false.
                    if (answer > 0)
                    {
                        userIDExists = true;
                    }
                }//end using
                dPCloudConnection.Close();
            }//end using
            return userIDExists;
        }//end method

        /// <summary>
        /// Create a new user
        /// </summary>
        /// <param name="userClass"></param>
        public static void CreateNewUser(UserClass userClass)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // The command is created without a connection and attached on the next line; this
                // has the same effect as the constructor overload used elsewhere in the class.
                using (SqlCommand insertUserCommand = new SqlCommand("CreateNewUser"))
                {
                    insertUserCommand.Connection = dPOfficeConnection;
                    insertUserCommand.CommandType = CommandType.StoredProcedure;
                    // With CommandType.StoredProcedure, parameters are matched by name, so the
                    // order of these Add calls does not have to follow the procedure's own
                    // parameter order.
                    insertUserCommand.Parameters.Add("@VALFirstName", System.Data.SqlDbType.NVarChar).Value = userClass.FirstName;
                    insertUserCommand.Parameters.Add("@VALFamilyName", System.Data.SqlDbType.NVarChar).Value = userClass.FamilyName;
                    insertUserCommand.Parameters.Add("@VALCountry", System.Data.SqlDbType.NVarChar).Value = userClass.Country;
                    insertUserCommand.Parameters.Add("@VALAddressLineOne", System.Data.SqlDbType.NVarChar).Value = userClass.AddressLineOne;
                    insertUserCommand.Parameters.Add("@VALAddressLineTwo", System.Data.SqlDbType.NVarChar).Value = userClass.AddressLineTwo;
                    insertUserCommand.Parameters.Add("@VALAddressLineThree", System.Data.SqlDbType.NVarChar).Value = userClass.AddressLineThree;
                    insertUserCommand.Parameters.Add("@VALEMail", System.Data.SqlDbType.NVarChar).Value = userClass.EMailAdress;
                    insertUserCommand.Parameters.Add("@VALOfficePhoneNumber", System.Data.SqlDbType.NVarChar).Value = userClass.OfficePhoneNumber;
                    insertUserCommand.Parameters.Add("@VALCellPhoneNumber", System.Data.SqlDbType.NVarChar).Value = userClass.CellPhoneNumber;
                    insertUserCommand.Parameters.Add("@VALUsername", System.Data.SqlDbType.NVarChar).Value = userClass.Username;
                    insertUserCommand.Parameters.Add("@VALPassword", System.Data.SqlDbType.NVarChar).Value = userClass.Password;
                    insertUserCommand.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = userClass.CompanyID;
                    // Convert.ToInt16 turns the enum into its underlying number as a short,
                    // matching the SmallInt column that the read methods load with GetInt16. An
                    // underlying value outside the short range throws OverflowException.
                    insertUserCommand.Parameters.Add("@VALUserType", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(userClass.UserType);
                    insertUserCommand.Parameters.Add("@VALAdministrativeContactPerson", System.Data.SqlDbType.Bit).Value = userClass.AdministrativeContactPerson;
                    insertUserCommand.Parameters.Add("@VALTechnicalContactPerson", System.Data.SqlDbType.Bit).Value = userClass.TechnicalContactPerson;
                    insertUserCommand.Parameters.Add("@VALDeleted", System.Data.SqlDbType.Bit).Value = userClass.Deleted;
                    // The seven access-right flags come from AccessRightsInOwnCompany and are sent
                    // in the same call as the user fields, so one procedure call stores both.
                    // AccessRightsInOwnCompany must not be null when this runs.
                    insertUserCommand.Parameters.Add("@VALSitesAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.SiteAdministration;
                    insertUserCommand.Parameters.Add("@VALUploadPlanFiles", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.UpLoadPlanFiles;
                    insertUserCommand.Parameters.Add("@VALUserAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.UserAdministration;
                    insertUserCommand.Parameters.Add("@VALCompanyAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.CompanyAdministration;
                    insertUserCommand.Parameters.Add("@VALUpdatesAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.ProgramUpdateAdministration;
                    insertUserCommand.Parameters.Add("@VALUploadDocumentation", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.UpLoadDocumentation;
                    insertUserCommand.Parameters.Add("@VALReadFiles", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.ReadFiles;

                    // The connection is opened only after every parameter is set, so a failure
                    // while reading userClass happens before any database work.
                    dPOfficeConnection.Open();
                    insertUserCommand.ExecuteNonQuery();
                }//end using
                dPOfficeConnection.Close();
            }//end using
        }//end method

        /// <summary>
        /// Delete a user
        /// </summary>
        /// <param name="userID"></param>
        public static void DeleteUser(long userID)
        {
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand deleteUserCommand = new SqlCommand("DeleteUser"))
                {
                    deleteUserCommand.Connection = dPCloudConnection;
                    deleteUserCommand.CommandType = CommandType.StoredProcedure;
                    // The id is bound under the name @VAlUserID, spelled with a lower-case l, and
                    // the Deleted bit is always sent as true. The procedure receives only these
                    // two values.
                    deleteUserCommand.Parameters.Add("@VAlUserID", System.Data.SqlDbType.NVarChar).Value = userID;
                    deleteUserCommand.Parameters.Add("@VALDeleted", System.Data.SqlDbType.Bit).Value = true;

                    dPCloudConnection.Open();
                    deleteUserCommand.ExecuteNonQuery();
                }//end using
                dPCloudConnection.Close();
            }//end using
        }//end method

        /// <summary>
        /// Update a user
        /// </summary>
        /// <param name="userClass"></param>
        public static void UpdateUser(UserClass userClass)
        {
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand updateUserCommand = new SqlCommand("UpdateUser"))
                {
                    updateUserCommand.Connection = dPCloudConnection;
                    updateUserCommand.CommandType = CommandType.StoredProcedure;
                    // Unlike CreateNewUser, this call also sends the user id, the access-rights
                    // row id and the login count, so userClass needs all three set. GetUserFromID
                    // fills them from the database.
                    updateUserCommand.Parameters.Add("@VAlUserID", System.Data.SqlDbType.NVarChar).Value = userClass.ID;
                    updateUserCommand.Parameters.Add("@VALFirstName", System.Data.SqlDbType.NVarChar).Value = userClass.FirstName;
                    updateUserCommand.Parameters.Add("@VALFamilyName", System.Data.SqlDbType.NVarChar).Value = userClass.FamilyName;
                    updateUserCommand.Parameters.Add("@VALCountry", System.Data.SqlDbType.NVarChar).Value = userClass.Country;
                    updateUserCommand.Parameters.Add("@VALAddressLineOne", System.Data.SqlDbType.NVarChar).Value = userClass.AddressLineOne;
                    updateUserCommand.Parameters.Add("@VALAddressLineTwo", System.Data.SqlDbType.NVarChar).Value = userClass.AddressLineTwo;
                    updateUserCommand.Parameters.Add("@VALAddressLineThree", System.Data.SqlDbType.NVarChar).Value = userClass.AddressLineThree;
                    updateUserCommand.Parameters.Add("@VALEMail", System.Data.SqlDbType.NVarChar).Value = userClass.EMailAdress;
                    updateUserCommand.Parameters.Add("@VALCellPhoneNumber", System.Data.SqlDbType.NVarChar).Value = userClass.CellPhoneNumber;
                    updateUserCommand.Parameters.Add("@VALOfficePhoneNumber", System.Data.SqlDbType.NVarChar).Value = userClass.OfficePhoneNumber;
                    updateUserCommand.Parameters.Add("@VALUsername", System.Data.SqlDbType.NVarChar).Value = userClass.Username;
                    updateUserCommand.Parameters.Add("@VALPassword", System.Data.SqlDbType.NVarChar).Value = userClass.Password;
                    updateUserCommand.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = userClass.CompanyID;
                    updateUserCommand.Parameters.Add("@VALUserType", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(userClass.UserType);
                    updateUserCommand.Parameters.Add("@VALAdministrativeContactPerson", System.Data.SqlDbType.Bit).Value = userClass.AdministrativeContactPerson;
                    updateUserCommand.Parameters.Add("@VALTechnicalContactPerson", System.Data.SqlDbType.Bit).Value = userClass.TechnicalContactPerson;
                    updateUserCommand.Parameters.Add("@VALDeleted", System.Data.SqlDbType.Bit).Value = userClass.Deleted;
                    updateUserCommand.Parameters.Add("@VALSitesAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.SiteAdministration;
                    updateUserCommand.Parameters.Add("@VALUploadPlanFiles", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.UpLoadPlanFiles;
                    // The flags are added in a different order from CreateNewUser. This makes no
                    // difference, because stored procedure parameters are matched by name.
                    updateUserCommand.Parameters.Add("@VALUploadDocumentation", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.UpLoadDocumentation;
                    updateUserCommand.Parameters.Add("@VALUserAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.UserAdministration;
                    updateUserCommand.Parameters.Add("@VALCompanyAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.CompanyAdministration;
                    updateUserCommand.Parameters.Add("@VALUpdatesAdministration", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.ProgramUpdateAdministration;
                    updateUserCommand.Parameters.Add("@VALReadFiles", System.Data.SqlDbType.Bit).Value = userClass.AccessRightsInOwnCompany.ReadFiles;
                    updateUserCommand.Parameters.Add("@VALAccessRightsID", System.Data.SqlDbType.BigInt).Value = userClass.AccessRightsInOwnCompany.ID;
                    updateUserCommand.Parameters.Add("@VALNumberOfTimesLoggedIn", System.Data.SqlDbType.BigInt).Value = userClass.NumberOfTimesLoggedIn;

                    // As with the other write methods, any error from the procedure comes out of
                    // ExecuteNonQuery, and the using blocks still dispose of the command and the
                    // connection.
                    dPCloudConnection.Open();
                    updateUserCommand.ExecuteNonQuery();
                }//end using
                dPCloudConnection.Close();
            }//end using
        }//end method

        /// <summary>
        /// Builds a full user in two queries on the caller's already open connection: first the
        /// user row, then the access-rights row it points to. The first reader is disposed before
        /// the second command runs, which is needed because the connection can only have one open
        /// reader at a time. If no user row is found, the default-constructed UserClass is carried
        /// through both queries and the company lookup.
        /// </summary>
        public static UserClass GetUserFromID(long userID, SqlConnection dPOfficeConnection)
        {
            UserClass userClass = new UserClass();
            using (SqlCommand getUserCommand = new SqlCommand("GetUserFromID", dPOfficeConnection))
            {                
                getUserCommand.CommandType = CommandType.StoredProcedure;
                getUserCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                using (SqlDataReader reader = getUserCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Columns 13 and 0 feed the constructor, 1 to 11 are text fields, 12 and
                        // 17 are dates, 14 is the user type, 15 and 16 are contact flags, 18 is
                        // the login count, 19 is the deleted flag, 20 is the access-rights id and
                        // 21 is the last time messages were read. If several rows come back, the
                        // last one replaces the object.
                        userClass = new UserClass(reader.GetInt64(13), reader.GetInt64(0));
                        userClass.FirstName = reader.GetString(1);
                        userClass.FamilyName = reader.GetString(2);
                        userClass.AddressLineOne = reader.GetString(3);
                        userClass.AddressLineTwo = reader.GetString(4);
                        userClass.AddressLineThree = reader.GetString(5);
                        userClass.Country = reader.GetString(6);
                        userClass.EMailAdress = reader.GetString(7);
                        userClass.OfficePhoneNumber = reader.GetString(8);
                        userClass.CellPhoneNumber = reader.GetString(9);
                        userClass.Username = reader.GetString(10);
                        // The stored password is copied onto the object, so a later UpdateUser
                        // call with this object sends the same password back unchanged.
                        userClass.Password = reader.GetString(11);
                        userClass.TimeCreated = new DateTimeDP(reader.GetDateTime(12));
                        userClass.UserType = (UserType)reader.GetInt16(14);
                        userClass.TechnicalContactPerson = reader.GetBoolean(15);
                        userClass.AdministrativeContactPerson = reader.GetBoolean(16);
                        userClass.LastLoggedIn = new DateTimeDP(reader.GetDateTime(17));
                        userClass.NumberOfTimesLoggedIn = reader.GetInt64(18);
                        userClass.Deleted = reader.GetBoolean(19);
                        // The access-rights id read here is what links the user to the second
                        // query below and to the @VALAccessRightsID parameter that UpdateUser
                        // sends.
                        userClass.AccessRightsInOwnCompany.ID = reader.GetInt64(20);
                        userClass.LastTimeMessagesRead = new DateTimeDP(reader.GetDateTime(21));
                    }
                }//end using
            }//end using

            // Runs after the user row is read, because it needs AccessRightsInOwnCompany.ID. When
            // no rights row is returned, the seven flags keep their default values.
            using (SqlCommand getAccessRightsCommand = new SqlCommand("GetAccessRightsDatabase", dPOfficeConnection))
            {
                getAccessRightsCommand.CommandType = CommandType.StoredProcedure;
                getAccessRightsCommand.Parameters.Add("@VALAccessRightsID", SqlDbType.BigInt).Value = userClass.AccessRightsInOwnCompany.ID;
                using (SqlDataReader reader = getAccessRightsCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Columns 0 to 6 map to the seven flags in the same order that
                        // CreateNewUser lists its access-right parameters.
                        userClass.AccessRightsInOwnCompany.SiteAdministration = reader.GetBoolean(0);
                        userClass.AccessRightsInOwnCompany.UpLoadPlanFiles = reader.GetBoolean(1);
                        userClass.AccessRightsInOwnCompany.UserAdministration = reader.GetBoolean(2);
                        userClass.AccessRightsInOwnCompany.CompanyAdministration = reader.GetBoolean(3);
                        userClass.AccessRightsInOwnCompany.ProgramUpdateAdministration = reader.GetBoolean(4);
                        userClass.AccessRightsInOwnCompany.UpLoadDocumentation = reader.GetBoolean(5);
                        userClass.AccessRightsInOwnCompany.ReadFiles = reader.GetBoolean(6);
                    }
                }//end using
            }//end using

            // Uses the CompanyID set by the constructor above. This is the only field that is not
            // read from the user or access-rights rows.
            userClass.CompanyName = CompanyOperations.GetCompanyNameFromID(userClass.CompanyID);
                            
            return userClass;
        }//end method

        /// <summary>
        /// Wraps GetUserFromID and reports whether a user came back. The user object is returned in
        /// both cases.
        /// </summary>
        public static UserClass TryToFindUserFromID(long userID, out bool userFound, SqlConnection dPOfficeConnection)
        {
            UserClass tempUser = GetUserFromID(userID, dPOfficeConnection);
            // Whether a user was found is judged only by the id being positive. This relies on a
            // UserClass built when no row was read having an id of 0 or less.
            if (tempUser.ID > 0)
            {
                userFound = true;
            }
            else
            {
                userFound = false;
            }
            return tempUser;
        }//end method

        /// <summary>
        /// Get the name of the user from userID
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static string GetUserNameFromID(long userID)
        {
            // An empty string is returned when the procedure gives no row. Callers cannot tell a
            // missing user from a user whose name is empty.
            string userName = String.Empty;
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getUserNameCommand = new SqlCommand("GetUserNameFromID", dPCloudConnection))
                {
                    // Here the connection is opened before the command is set up. The order does
                    // not matter, because the command only runs at ExecuteReader.
                    dPCloudConnection.Open();
                    getUserNameCommand.CommandType = CommandType.StoredProcedure;
                    getUserNameCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                    using (SqlDataReader reader = getUserNameCommand.ExecuteReader())
                    {
                        // If several rows come back, the last name read wins.
                        while (reader.Read())
                        {
                            userName = reader.GetString(0);
                        }
                    }
                }//end using
            }//end using
            return userName;
        }//end method

        /// <summary>
        /// Get the name of the user from userID
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static string GetUserNameFromID(long userID, SqlConnection dPOfficeConnection)
        {
            // Same lookup as the overload above, but on the caller's connection. That connection
            // must be open, and it is left open afterwards.
            string userName = String.Empty;
            using (SqlCommand getUserNameCommand = new SqlCommand("GetUserNameFromID", dPOfficeConnection))
            {
                getUserNameCommand.CommandType = CommandType.StoredProcedure;
                getUserNameCommand.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;
                using (SqlDataReader reader = getUserNameCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        userName = reader.GetString(0);
                    }
                }//end using
            }//end using
            return userName;
        }//end method


        /// <summary>
        /// Get all emailaddresses that the program should use to send a firmware update to
        /// </summary>
        /// <returns></returns>
        public static string[] GetEmailAddresses()
        {
            // A List<string> is used here, unlike the ArrayList in the user methods, so ToArray
            // gives a typed string array directly.
            List<string> emailAdresses = new List<string>();
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getEmailAdressesCommand = new SqlCommand("GetEmailAddresses", dPCloudConnection))
                {
                    getEmailAdressesCommand.CommandType = CommandType.StoredProcedure;
                    dPCloudConnection.Open();
                    using (SqlDataReader reader = getEmailAdressesCommand.ExecuteReader())
                    {
                        // Addresses are returned in the order the procedure returns them, and
                        // duplicates are kept. GetString throws on a NULL address.
                        while (reader.Read())
                        {
                            string mail = reader.GetString(0);
                            // Empty strings are dropped so callers never receive an empty address.
                            // An address made only of spaces is not empty and is kept.
                            if (mail != String.Empty)
                            {
                                emailAdresses.Add(mail);
                            }

                        }
                    }
                }//end using
            }//end using

            return emailAdresses.ToArray();
        }//end method

        /// <summary>
        /// Get all emailaddresses that the program should use to send a firmware update to at a defined location
        /// </summary>
        /// <param name="countryCode"></param>
        /// <returns></returns>
        public static string[] GetEmailAddressesFromCountry(string countryCode)
        {
            // Same collection and empty-string filtering as GetEmailAddresses, limited by the
            // country code that is passed to the procedure.
            List<string> emailAdresses = new List<string>();
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getEmailAdressesCommand = new SqlCommand("GetEmailAddressesFromCountry", dPCloudConnection))
                {
                    getEmailAdressesCommand.CommandType = CommandType.StoredProcedure;
                    // The country code is passed exactly as given; any matching rules, such as
                    // case, are left to the procedure.
                    getEmailAdressesCommand.Parameters.Add("@ValCountryCode", SqlDbType.NVarChar).Value = countryCode;
                    dPCloudConnection.Open();

                    using (SqlDataReader reader = getEmailAdressesCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string mail = reader.GetString(0);
                            if (mail != String.Empty)
                            {
                                emailAdresses.Add(mail);
                            }

                        }
                    }
                }//end using
            }//end using

            return emailAdresses.ToArray();
        }//end method

        /// <summary>
        /// Get all emailaddresses that the program should use to send a firmware update to for a defined company
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public static string[] GetEmailAddressesForCompany(long companyID)
        {
            // Same pattern as the two methods above, here limited to one company.
            List<string> emailAdresses = new List<string>();
            using (SqlConnection dPCloudConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand getEmailAdressesCommand = new SqlCommand("GetEmailAddressesForCompany", dPCloudConnection))
                {
                    getEmailAdressesCommand.CommandType = CommandType.StoredProcedure;
                    // The long company id is assigned to a parameter declared as NVarChar, so the
                    // client library converts it before the procedure receives it.
                    getEmailAdressesCommand.Parameters.Add("@ValCompanyID", SqlDbType.NVarChar).Value = companyID;
                    dPCloudConnection.Open();

                    using (SqlDataReader reader = getEmailAdressesCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each non-empty address is added as it is read. With no rows the
                            // method returns an empty array, not null.
                            string mail = reader.GetString(0);
                            if (mail != String.Empty)
                            {
                                emailAdresses.Add(mail);
                            }

                        }
                    }
                }//end using
            }//end using

            return emailAdresses.ToArray();
        }//end method

    }//end class
}//end namespace
