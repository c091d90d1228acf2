/*
 * Reads and writes user accounts through stored procedures on the office database, with one static
 * method per procedure. Most methods open their own SqlConnection from
 * RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase and dispose it at the end.
 * IsUsernameAndPasswordOK, GetUserFromID, TryToFindUserFromID and one GetUserNameFromID overload
 * instead run on a connection the caller supplies, which must already be open. Results are built
 * column by column from a SqlDataReader, so each method depends on the exact column order its
 * procedure returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    /// <summary>
    /// Every member is static and nothing is shared between calls but the connection string, so the
    /// methods can be called in any order.
    /// </summary>
    public class UserOperations
    {
        /// <summary>
        /// Calls IsUserDeleted once per user on one connection and keeps a user only when a
        /// returned row's first column is false; a user for which no row comes back is dropped.
        /// Because users is passed by ref, the caller's variable is replaced by a new array while
        /// the original array object stays as it was. Example: for IDs 4, 7 and 9 with only 7
        /// reported deleted, the caller ends up with the two users 4 and 9. An empty input yields
        /// an empty array.
        /// </summary>
        public static void FilterOutDeletedUsers(ref UserClass[] users)
        {
            var filterOutDeleted = new ArrayList();

            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("IsUserDeleted", sqlConnection))
                {
                    // Opened once, before the loop, so every per-user call reuses the same
                    // connection.
                    sqlConnection.Open();
                    command.CommandType = CommandType.StoredProcedure;

                    for (var i = 0; i < users.Length; i++)
                    {
                        // A fresh @VALUserID parameter is added on each pass; the Clear below
                        // removes it again, so the command never carries two parameters of the
                        // same name.
                        command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = users[i].ID;

                        // The reader is disposed before the next pass, because a connection
                        // without multiple active result sets allows only one open reader at a
                        // time.
                        using (var dataReader = command.ExecuteReader())
                        {
                            while (dataReader.Read())
                                if (dataReader.GetBoolean(0) == false)
                                    filterOutDeleted.Add(users[i]);
                        }

                        command.Parameters.Clear();
                    }

                    // ArrayList.ToArray(Type) returns System.Array, so the cast is needed to get a
                    // typed UserClass array.
                    users = (UserClass[]) filterOutDeleted.ToArray(typeof(UserClass));
                }
            }
        }

        /// <summary>
        /// Runs GetAllUsersWhereUserHaveAccessrights2 with the given user's CompanyID and ID and
        /// turns each row into a UserClass holding only listing fields: username, names, company
        /// name, country, user type and last login. When filterOutDeleted is true, rows whose
        /// column 9 is true are skipped; when false, deleted users are returned too. No rows give
        /// an empty array.
        /// </summary>
        public static UserClass[] GetAllUsersWhereUserHaveAccessrights(UserClass userClass, bool filterOutDeleted)
        {
            var getAllUsersWheredUserHaveAccessrights = new ArrayList();
            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("GetAllUsersWhereUserHaveAccessrights2", sqlConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = userClass.CompanyID;
                    command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userClass.ID;

                    sqlConnection.Open();

                    using (var dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            // Column 1 and column 0 go to the two-argument constructor in that
                            // order; all other fields are read by fixed position, so a change in
                            // the procedure's column order shifts values or makes a Get call throw
                            // on a type mismatch.
                            var tempUser = new UserClass(dataReader.GetInt64(1), dataReader.GetInt64(0));
                            tempUser.Username = dataReader.GetString(2);
                            tempUser.CompanyName = dataReader.GetString(5);
                            tempUser.Country = dataReader.GetString(6);
                            tempUser.FirstName = dataReader.GetString(3);
                            tempUser.FamilyName = dataReader.GetString(4);
                            // The smallint is cast straight to UserType; a number with no matching
                            // enum member still casts without error.
                            tempUser.UserType = (UserType) dataReader.GetInt16(8);
                            tempUser.LastLoggedIn = dataReader.GetDateTime(10);

                            if (filterOutDeleted && dataReader.GetBoolean(9))
                                continue;

                            getAllUsersWheredUserHaveAccessrights.Add(tempUser);
                        }
                    }
                }
            }

            return (UserClass[]) getAllUsersWheredUserHaveAccessrights.ToArray(typeof(UserClass));
        }

        /// <summary>
        /// Runs CheckUsernameAndPassword on the caller's open connection and returns true exactly
        /// when at least one row comes back. userID is written only in that case, from column 0 of
        /// the last row; otherwise the caller's value stays untouched, so it should be trusted only
        /// after a true result.
        /// </summary>
        public static bool IsUsernameAndPasswordOK(string username, string password, ref long userID,
            SqlConnection dPOfficeConnection)
        {
            var isUserNameAndPasswordOk = false;
            using (var command = new SqlCommand("CheckUsernameAndPassword", dPOfficeConnection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALUsername", SqlDbType.NVarChar).Value = username;
                command.Parameters.Add("@VALPassword", SqlDbType.NVarChar).Value = password;

                using (var dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        userID = dataReader.GetInt64(0);
                        isUserNameAndPasswordOk = true;
                    }

                    dataReader.Close();
                }
            }

            return isUserNameAndPasswordOk;
        }
        /// <summary>
        /// For callers that need only the yes or no answer; the ID found is discarded.
        /// </summary>
        public static bool IsUserNamePresent(string username)
        {
            long userID = 0;
            return IsUserNamePresent(username, ref userID);
        }

        /// <summary>
        /// Opens its own connection and returns true when IsUserNamePresent returns any row,
        /// setting userID from column 0 of the last row. With no row the result is false and userID
        /// keeps the value passed in, which is 0 when called through the one-argument overload.
        /// </summary>
        public static bool IsUserNamePresent(string username, ref long userID)
        {
            var isUserNamePresent = false;

            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("IsUserNamePresent", sqlConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALUserName", SqlDbType.NVarChar).Value = username;
                    sqlConnection.Open();

                    using (var dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            userID = dataReader.GetInt64(0);
                            isUserNamePresent = true;
                        }
                    }
                }
                sqlConnection.Close();
            }
            return isUserNamePresent;
        }
        /// <summary>
        /// Returns true when the scalar from UserIDExists is above zero. The unboxing cast needs
        /// that scalar to be a SQL int; a bigint value or a null scalar throws instead of returning
        /// false.
        /// </summary>
        public static bool UserIDExists(long userID)
        {
            var userIDExists = false;

            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("UserIDExists", sqlConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;

                    sqlConnection.Open();

                    var i = (int) command.ExecuteScalar();
                    if (i > 0)
                        userIDExists = true;
                }

                sqlConnection.Close();
            }
            return userIDExists;
        }

        /// <summary>
        /// Inserts a user by sending every UserClass field, including the seven flags of
        /// AccessRightsInOwnCompany, to CreateNewUser; nothing is read back, so the new ID is not
        /// returned. AccessRightsInOwnCompany must be non-null, or building the parameters throws
        /// before the connection is opened.
        /// </summary>
        public static void CreateNewUser(UserClass userClass)
        {
            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // The command is created without a connection and attached on the next line, with
                // the same effect as passing it to the constructor.
                using (var command = new SqlCommand("CreateNewUser"))
                {
                    command.Connection = sqlConnection;
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALFirstName", SqlDbType.NVarChar).Value = userClass.FirstName;
                    command.Parameters.Add("@VALFamilyName", SqlDbType.NVarChar).Value = userClass.FamilyName;
                    command.Parameters.Add("@VALCountry", SqlDbType.NVarChar).Value = userClass.Country;
                    command.Parameters.Add("@VALAddressLineOne", SqlDbType.NVarChar).Value = userClass.AddressLineOne;
                    command.Parameters.Add("@VALAddressLineTwo", SqlDbType.NVarChar).Value = userClass.AddressLineTwo;
                    command.Parameters.Add("@VALAddressLineThree", SqlDbType.NVarChar).Value =
                        userClass.AddressLineThree;
                    command.Parameters.Add("@VALEMail", SqlDbType.NVarChar).Value = userClass.EMailAdress;
                    command.Parameters.Add("@VALOfficePhoneNumber", SqlDbType.NVarChar).Value =
                        userClass.OfficePhoneNumber;
                    command.Parameters.Add("@VALCellPhoneNumber", SqlDbType.NVarChar).Value =
                        userClass.CellPhoneNumber;
                    command.Parameters.Add("@VALUsername", SqlDbType.NVarChar).Value = userClass.Username;
                    command.Parameters.Add("@VALPassword", SqlDbType.NVarChar).Value = userClass.Password;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = userClass.CompanyID;
                    // Convert.ToInt16 turns the enum into its numeric value for the smallint
                    // parameter and throws OverflowException if that value does not fit in a
                    // short.
                    command.Parameters.Add("@VALUserType", SqlDbType.SmallInt).Value =
                        Convert.ToInt16(userClass.UserType);
                    command.Parameters.Add("@VALAdministrativeContactPerson", SqlDbType.Bit).Value =
                        userClass.AdministrativeContactPerson;
                    command.Parameters.Add("@VALTechnicalContactPerson", SqlDbType.Bit).Value =
                        userClass.TechnicalContactPerson;
                    command.Parameters.Add("@VALDeleted", SqlDbType.Bit).Value = userClass.Deleted;
                    command.Parameters.Add("@VALSitesAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.SiteAdministration;
                    command.Parameters.Add("@VALUploadPlanFiles", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.UpLoadPlanFiles;
                    command.Parameters.Add("@VALUserAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.UserAdministration;
                    command.Parameters.Add("@VALCompanyAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.CompanyAdministration;
                    command.Parameters.Add("@VALUpdatesAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.ProgramUpdateAdministration;
                    command.Parameters.Add("@VALUploadDocumentation", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.UpLoadDocumentation;
                    command.Parameters.Add("@VALReadFiles", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.ReadFiles;

                    // Opened only after all parameters are set, so the connection is held just for
                    // the single ExecuteNonQuery.
                    sqlConnection.Open();

                    command.ExecuteNonQuery();
                }

                sqlConnection.Close();
            }
        }

        public static void DeleteUser(long userID)
        {
            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("DeleteUser"))
                {
                    command.Connection = sqlConnection;
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VAlUserID", SqlDbType.NVarChar).Value = userID;
                    command.Parameters.Add("@VALDeleted", SqlDbType.Bit).Value = true;

                    sqlConnection.Open();

                    command.ExecuteNonQuery();
                }

                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Sends every field of userClass to UpdateUser, including Password, Deleted, the
        /// access-right flags and NumberOfTimesLoggedIn, whether or not the caller changed them, so
        /// all of them must hold the values the procedure should receive.
        /// </summary>
        public static void UpdateUser(UserClass userClass)
        {
            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("UpdateUser"))
                {
                    command.Connection = sqlConnection;
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@VAlUserID", SqlDbType.NVarChar).Value = userClass.ID;
                    command.Parameters.Add("@VALFirstName", SqlDbType.NVarChar).Value = userClass.FirstName;
                    command.Parameters.Add("@VALFamilyName", SqlDbType.NVarChar).Value = userClass.FamilyName;
                    command.Parameters.Add("@VALCountry", SqlDbType.NVarChar).Value = userClass.Country;
                    command.Parameters.Add("@VALAddressLineOne", SqlDbType.NVarChar).Value = userClass.AddressLineOne;
                    command.Parameters.Add("@VALAddressLineTwo", SqlDbType.NVarChar).Value = userClass.AddressLineTwo;
                    command.Parameters.Add("@VALAddressLineThree", SqlDbType.NVarChar).Value =
                        userClass.AddressLineThree;
                    command.Parameters.Add("@VALEMail", SqlDbType.NVarChar).Value = userClass.EMailAdress;
                    command.Parameters.Add("@VALCellPhoneNumber", SqlDbType.NVarChar).Value =
                        userClass.CellPhoneNumber;
                    command.Parameters.Add("@VALOfficePhoneNumber", SqlDbType.NVarChar).Value =
                        userClass.OfficePhoneNumber;
                    command.Parameters.Add("@VALUsername", SqlDbType.NVarChar).Value = userClass.Username;
                    command.Parameters.Add("@VALPassword", SqlDbType.NVarChar).Value = userClass.Password;
                    command.Parameters.Add("@VALCompanyID", SqlDbType.BigInt).Value = userClass.CompanyID;
                    command.Parameters.Add("@VALUserType", SqlDbType.SmallInt).Value =
                        Convert.ToInt16(userClass.UserType);
                    command.Parameters.Add("@VALAdministrativeContactPerson", SqlDbType.Bit).Value =
                        userClass.AdministrativeContactPerson;
                    command.Parameters.Add("@VALTechnicalContactPerson", SqlDbType.Bit).Value =
                        userClass.TechnicalContactPerson;
                    command.Parameters.Add("@VALDeleted", SqlDbType.Bit).Value = userClass.Deleted;
                    command.Parameters.Add("@VALSitesAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.SiteAdministration;
                    command.Parameters.Add("@VALUploadPlanFiles", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.UpLoadPlanFiles;
                    command.Parameters.Add("@VALUploadDocumentation", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.UpLoadDocumentation;
                    command.Parameters.Add("@VALUserAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.UserAdministration;
                    command.Parameters.Add("@VALCompanyAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.CompanyAdministration;
                    command.Parameters.Add("@VALUpdatesAdministration", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.ProgramUpdateAdministration;
                    command.Parameters.Add("@VALReadFiles", SqlDbType.Bit).Value =
                        userClass.AccessRightsInOwnCompany.ReadFiles;
                    // AccessRightsInOwnCompany.ID is filled by GetUserFromID from column 20;
                    // CreateNewUser sends no such ID.
                    command.Parameters.Add("@VALAccessRightsID", SqlDbType.BigInt).Value =
                        userClass.AccessRightsInOwnCompany.ID;
                    command.Parameters.Add("@VALNumberOfTimesLoggedIn", SqlDbType.BigInt).Value =
                        userClass.NumberOfTimesLoggedIn;

                    sqlConnection.Open();

                    command.ExecuteNonQuery();
                }

                sqlConnection.Close();
            }
        }


        /// <summary>
        /// Loads a full user on the caller's open connection in three steps: the GetUserFromID row,
        /// then the flags from GetAccessRightsDatabase keyed by the access-rights ID that row
        /// supplied, then the company name from CompanyOperations.GetCompanyNameFromID using the
        /// row's CompanyID. The order is fixed because each step needs a value read by the one
        /// before. If no user row comes back, the later steps run against the default object's
        /// values.
        /// </summary>
        public static UserClass GetUserFromID(long userID, SqlConnection dPOfficeConnection)
        {
            // Returned as is when no row comes back; TryToFindUserFromID reports not found only if
            // this default object's ID is zero or below.
            var user = new UserClass();

            using (var command = new SqlCommand("GetUserFromID", dPOfficeConnection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;

                using (var dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {

                        // With several rows each replaces the previous object and the last is
                        // kept. Columns 13 and 0 go to the constructor in that order and the rest
                        // are read by position. AccessRightsInOwnCompany = {ID = ...} has no new,
                        // so it sets ID on the object the constructor already put there, which
                        // must not be null.
                        user = new UserClass(dataReader.GetInt64(13), dataReader.GetInt64(0))
                        {
                            FirstName = dataReader.GetString(1),
                            FamilyName = dataReader.GetString(2),
                            AddressLineOne = dataReader.GetString(3),
                            AddressLineTwo = dataReader.GetString(4),
                            AddressLineThree = dataReader.GetString(5),
                            Country = dataReader.GetString(6),
                            EMailAdress = dataReader.GetString(7),
                            OfficePhoneNumber = dataReader.GetString(8),
                            CellPhoneNumber = dataReader.GetString(9),
                            Username = dataReader.GetString(10),
                            Password = dataReader.GetString(11),
                            TimeCreated = dataReader.GetDateTime(12),
                            UserType = (UserType) dataReader.GetInt16(14),
                            TechnicalContactPerson = dataReader.GetBoolean(15),
                            AdministrativeContactPerson = dataReader.GetBoolean(16),
                            LastLoggedIn = dataReader.GetDateTime(17),
                            NumberOfTimesLoggedIn = dataReader.GetInt64(18),
                            Deleted = dataReader.GetBoolean(19),
                            AccessRightsInOwnCompany = {ID = dataReader.GetInt64(20)},
                            LastTimeMessagesRead = dataReader.GetDateTime(21)
                        };
                    }
                }
            }

            // Runs only after the first reader is disposed at the end of the block above, so the
            // shared connection has no open reader, and uses the ID just read from column 20.
            using (var command = new SqlCommand("GetAccessRightsDatabase", dPOfficeConnection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALAccessRightsID", SqlDbType.BigInt).Value =
                    user.AccessRightsInOwnCompany.ID;
                using (var dataReader = command.ExecuteReader())
                {
                    // With no row the flags keep the values UserClass gave them; with several rows
                    // the last row wins.
                    while (dataReader.Read())
                    {
                        user.AccessRightsInOwnCompany.SiteAdministration = dataReader.GetBoolean(0);
                        user.AccessRightsInOwnCompany.UpLoadPlanFiles = dataReader.GetBoolean(1);
                        user.AccessRightsInOwnCompany.UserAdministration = dataReader.GetBoolean(2);
                        user.AccessRightsInOwnCompany.CompanyAdministration = dataReader.GetBoolean(3);
                        user.AccessRightsInOwnCompany.ProgramUpdateAdministration = dataReader.GetBoolean(4);
                        user.AccessRightsInOwnCompany.UpLoadDocumentation = dataReader.GetBoolean(5);
                        user.AccessRightsInOwnCompany.ReadFiles = dataReader.GetBoolean(6);
                    }
                }
            }

            user.CompanyName = CompanyOperations.GetCompanyNameFromID(user.CompanyID);

            return user;
        }

        /// <summary>
        /// Returns GetUserFromID's result and sets userFound to whether its ID is above zero; the
        /// same object comes back either way, so callers must check userFound instead of testing
        /// for null.
        /// </summary>
        public static UserClass TryToFindUserFromID(long userID, out bool userFound, SqlConnection dPOfficeConnection)
        {
            var user = GetUserFromID(userID, dPOfficeConnection);

            if (user.ID > 0)
            {
                userFound = true;
                return user;
            }
            userFound = false;
            return user;
        }

        /// <summary>
        /// Returns the username for userID using its own connection, or an empty string when no row
        /// comes back; with several rows the last one wins.
        /// </summary>
        public static string GetUserNameFromID(long userID)
        {
            var username = string.Empty;
            using (var SQLConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("GetUserNameFromID", SQLConnection))
                {
                    SQLConnection.Open();
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;

                    using (var dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read()) username = dataReader.GetString(0);
                    }
                }
            }

            return username;
        }

        /// <summary>
        /// Same lookup as the overload above, but on the caller's connection, which is neither
        /// opened nor closed here and so stays usable for further commands.
        /// </summary>
        public static string GetUserNameFromID(long userID, SqlConnection dPOfficeConnection)
        {
            var username = string.Empty;

            using (var command = new SqlCommand("GetUserNameFromID", dPOfficeConnection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@VALUserID", SqlDbType.BigInt).Value = userID;

                using (var dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read()) username = dataReader.GetString(0);
                }
            }

            return username;
        }

        /// <summary>
        /// Collects the addresses GetEmailAddresses returns in row order, keeping duplicates and
        /// dropping empty strings; a NULL in column 0 makes GetString throw.
        /// </summary>
        public static string[] GetEmailAddresses()
        {
            var eMailAdresses = new List<string>();

            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("GetEmailAddresses", sqlConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;

                    sqlConnection.Open();

                    using (var dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            var emailAddress = dataReader.GetString(0);
                            // Only the exact empty string is dropped; whitespace-only addresses
                            // pass through.
                            if (emailAddress != string.Empty)
                                eMailAdresses.Add(emailAddress);
                        }
                    }
                }
            }
            return eMailAdresses.ToArray();
        }


        /// <summary>
        /// Same collection and empty-string filtering as GetEmailAddresses, limited by countryCode,
        /// which is passed to the procedure unchanged.
        /// </summary>
        public static string[] GetEmailAddressesFromCountry(string countryCode)
        {
            var eMailAdresses = new List<string>();

            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("GetEmailAddressesFromCountry", sqlConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@ValCountryCode", SqlDbType.NVarChar).Value = countryCode;

                    sqlConnection.Open();

                    using (var dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            var emailAddress = dataReader.GetString(0);
                            if (emailAddress != string.Empty)
                                eMailAdresses.Add(emailAddress);
                        }
                    }
                }
            }
            return eMailAdresses.ToArray();
        }

        /// <summary>
        /// Same collection and filtering as GetEmailAddresses, limited to the company given by
        /// companyID.
        /// </summary>
        public static string[] GetEmailAddressesForCompany(long companyID)
        {
            var eMailAdresses = new List<string>();

            using (var sqlConnection =
                new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (var command = new SqlCommand("GetEmailAddressesForCompany", sqlConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@ValCompanyID", SqlDbType.NVarChar).Value = companyID;

                    sqlConnection.Open();

                    using (var dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            var emailAddress = dataReader.GetString(0);
                            if (emailAddress != string.Empty)
                                eMailAdresses.Add(emailAddress);
                        }
                    }
                }
            }
            return eMailAdresses.ToArray();
        }
    }
}
