/*
 * Reads and writes company records, and the users of a company, in a remote SQL Server database by
 * calling stored procedures through ADO.NET. Methods that take no connection build their own from
 * RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase, open it and dispose it before
 * returning. Methods that take a SqlConnection expect the caller to have opened it already, and
 * they leave it open. Multi-row reads map each record by column position into a CompanyClass or
 * UserClass and collect them. Company lists are then passed through CompanyClass.SortByName before
 * they are returned. Each reader is disposed before the next command runs on the same connection,
 * which ADO.NET needs unless the connection allows multiple active result sets.
 */
using System.Data.SqlClient;
using System.Collections;
using ZalriVia.Business.Entities;
using System.Collections.Generic;

namespace ZalriVia.Data.RemoteStorage
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state apart from any connection a
    /// caller passes in.
    /// </summary>
    public class CompanyOperations
    {
        #region Remote
        /// <summary>
        /// Runs GetCompanyNameFromID on a fresh connection and returns column 0 of the result. If
        /// several rows come back, the loop keeps overwriting the name, so the last row wins. If no
        /// row comes back, the name keeps its starting value.
        /// </summary>
        public static string GetCompanyNameFromID(long companyID)
        {
            string companyName = "";
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlComm = new SqlCommand("GetCompanyNameFromID", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    dPOfficeConnection.Open();

                    using (SqlDataReader dr = sqlComm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            companyName = dr.GetString(0);
                        }
                    }

                    dPOfficeConnection.Close();
                }
            }

            return companyName;
        }

        /// <summary>
        /// Looks up one name per site on a caller-supplied connection, which must already be open
        /// because this method never opens it. The result lines up index for index with sites only
        /// while every lookup yields exactly one row. A company with no row adds nothing and shifts
        /// later names down, and a lookup that returns two rows adds both. An empty sites array
        /// gives an empty result.
        /// </summary>
        public static string[] GetCompanyNamesFromID(SiteClass[] sites, SqlConnection dPOfficeConnection)
        {
            List<string> companyNames = new List<string>();

            using (SqlCommand sqlComm = new SqlCommand("GetCompanyNameFromID", dPOfficeConnection))
            {
                sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                // The parameter is added once with a placeholder of 0 so the loop can reassign it
                // by name. Every execution overwrites that value before it is used.
                sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = 0;

                for (int site = 0; site < sites.Length; site++)
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters["@VALCompanyID"].Value = sites[site].CompanyID;

                    // This reader must be disposed before the next iteration executes, because the
                    // shared connection can carry only one open reader at a time without multiple
                    // active result sets.
                    using (SqlDataReader dr = sqlComm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            companyNames.Add(dr.GetString(0));
                        }
                    }
                }
            }

            return companyNames.ToArray();
        }

        /// <summary>
        /// Works like GetCompanyNameFromID but reads a smallint and casts it to CompanyType. With
        /// no row the result stays Dealer, so the return value alone cannot tell a missing company
        /// from a real dealer.
        /// </summary>
        public static CompanyType GetCompanyTypeFromID(long companyID)
        {
            CompanyType companyType = CompanyType.Dealer;
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlComm = new SqlCommand("GetCompanyTypeFromID", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    dPOfficeConnection.Open();

                    using (SqlDataReader dr = sqlComm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // GetInt16 needs the column to be a SQL smallint; any other column
                            // type throws InvalidCastException instead of converting. The enum
                            // cast does not check the value, so an unknown number passes through
                            // as an undefined CompanyType.
                            companyType = (CompanyType)dr.GetInt16(0);
                        }
                    }

                    dPOfficeConnection.Close();
                }
            }

            return companyType;
        }

        /// <summary>
        /// Reads the first column of the first result row as an int and reports whether it is above
        /// zero. Matching rules for name and country, such as case handling, are decided inside the
        /// stored procedure.
        /// </summary>
        public static bool IsCompanyNamePresentInCountry(string companyName, string companyCountryID)
        {
            bool isPresent = false;

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlComm = new SqlCommand("IsCompanyNamePresentInCountry", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyName", System.Data.SqlDbType.NVarChar).Value = companyName;
                    sqlComm.Parameters.Add("@VALCompanyCountryID", System.Data.SqlDbType.NVarChar).Value = companyCountryID;

                    dPOfficeConnection.Open();

                    // ExecuteScalar returns object, so this direct (int) unbox succeeds only when
                    // the procedure returns a SQL int. A bigint or decimal value would throw
                    // InvalidCastException here.
                    if ((int)sqlComm.ExecuteScalar() > 0)
                    {
                        isPresent = true;
                    }
                    else
                    {
                        isPresent = false;
                    }

                    dPOfficeConnection.Close();
                }
            }

            return isPresent;
        }

        /// <summary>
        /// Inserts a company built from the fields of companyClass. ID and TimeCreated are not
        /// sent, so whatever they hold has no effect on the insert.
        /// </summary>
        public static void CreateNewCompany(CompanyClass companyClass)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // The command is created without a connection, and the connection is attached on
                // the next line. The result is the same as the two-argument constructor used
                // elsewhere.
                using (SqlCommand sqlComm = new SqlCommand("CreateNewCompany"))
                {
                    sqlComm.Connection = dPOfficeConnection;
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = companyClass.Name;
                    sqlComm.Parameters.Add("@VALCountry", System.Data.SqlDbType.NVarChar).Value = companyClass.Country;
                    sqlComm.Parameters.Add("@VALAddressLineOne", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineOne;
                    sqlComm.Parameters.Add("@VALAddressLineTwo", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineTwo;
                    sqlComm.Parameters.Add("@VALAddressLineThree", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineThree;
                    sqlComm.Parameters.Add("@VALEMail", System.Data.SqlDbType.NVarChar).Value = companyClass.EMailAddress;
                    sqlComm.Parameters.Add("@VALPhoneNumber", System.Data.SqlDbType.NVarChar).Value = companyClass.PhoneNumber;
                    sqlComm.Parameters.Add("@VALDeleted", System.Data.SqlDbType.Bit).Value = companyClass.Deleted;
                    sqlComm.Parameters.Add("@VALCreatedByCompanyID", System.Data.SqlDbType.BigInt).Value = companyClass.CreatedByCompanyID;
                    // Convert.ToInt16 turns the enum into its numeric value for the smallint
                    // column. An underlying value outside the Int16 range throws OverflowException
                    // here, before anything is sent.
                    sqlComm.Parameters.Add("@VALCompanyType", System.Data.SqlDbType.SmallInt).Value = System.Convert.ToInt16(companyClass.CompanyType);
                    sqlComm.Parameters.Add("@VALHomePage", System.Data.SqlDbType.NVarChar).Value = companyClass.HomePage;

                    dPOfficeConnection.Open();

                    sqlComm.ExecuteNonQuery();
                }

                dPOfficeConnection.Close();
            }
        }

        /// <summary>
        /// Writes every field the object carries, including Deleted, to the company named by
        /// companyClass.ID. A partly filled object therefore writes its unfilled values too, so
        /// start from a complete record, such as one from GetCompanyFromID. CreatedByCompanyID and
        /// TimeCreated are not sent.
        /// </summary>
        public static void UpdateCompany(CompanyClass companyClass)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlComm = new SqlCommand("UpdateCompany"))
                {
                    sqlComm.Connection = dPOfficeConnection;
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.NVarChar).Value = companyClass.ID;
                    sqlComm.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = companyClass.Name;
                    sqlComm.Parameters.Add("@VALCountry", System.Data.SqlDbType.NVarChar).Value = companyClass.Country;
                    sqlComm.Parameters.Add("@VALAddressLineOne", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineOne;
                    sqlComm.Parameters.Add("@VALAddressLineTwo", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineTwo;
                    sqlComm.Parameters.Add("@VALAddressLineThree", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineThree;
                    sqlComm.Parameters.Add("@VALEMail", System.Data.SqlDbType.NVarChar).Value = companyClass.EMailAddress;
                    sqlComm.Parameters.Add("@VALHomePage", System.Data.SqlDbType.NVarChar).Value = companyClass.HomePage;
                    sqlComm.Parameters.Add("@VALPhoneNumber", System.Data.SqlDbType.NVarChar).Value = companyClass.PhoneNumber;
                    sqlComm.Parameters.Add("@VALDeleted", System.Data.SqlDbType.Bit).Value = companyClass.Deleted;
                    sqlComm.Parameters.Add("@VALCompanyType", System.Data.SqlDbType.SmallInt).Value = System.Convert.ToInt16(companyClass.CompanyType);

                    dPOfficeConnection.Open();

                    sqlComm.ExecuteNonQuery();
                }

                dPOfficeConnection.Close();
            }
        }

        /// <summary>
        /// Returns every company that the GetCompaniesFromName procedure matches for the given
        /// name. Each company is filled with only ID, name, country and type; address, contact and
        /// stats fields keep whatever the CompanyClass constructor sets.
        /// </summary>
        public static CompanyClass[] GetCompaniesFromName(string companyName)
        {
            // ArrayList collects the rows because their count is unknown until the reader is
            // drained. ToArray(typeof(CompanyClass)) later gives a typed array, which is empty
            // rather than null when no rows came back.
            ArrayList companies = new ArrayList();
            CompanyClass[] array = new CompanyClass[0];

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dPOfficeConnection.Open();

                using (SqlCommand sqlComm = new SqlCommand("GetCompaniesFromName", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = companyName;

                    using (SqlDataReader dr = sqlComm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // The procedure fixes the column order: 0 is the ID as bigint, 1 is
                            // the name, 2 the country and 3 the type as smallint. Reordering the
                            // procedure's columns would break these positional reads.
                            CompanyClass company = new CompanyClass(dr.GetInt64(0));
                            company.Name = dr.GetString(1);
                            company.Country = dr.GetString(2);
                            company.CompanyType = (CompanyType)dr.GetInt16(3);
                            companies.Add(company);
                        }
                    }
                }

                array = (CompanyClass[])companies.ToArray(typeof(CompanyClass));
                dPOfficeConnection.Close();
            }

            // The array goes through SortByName and that method's result is returned, so callers
            // see SortByName's order, not the database's row order.
            return CompanyClass.SortByName(array);
        }

        /// <summary>
        /// Builds the same shape of list as GetCompaniesFromName, but keyed on a company ID. It
        /// runs on a caller-owned connection that must already be open and stays open afterwards.
        /// </summary>
        public static CompanyClass[] GetAllCompaniesWhereCompanyHaveAccessrights(long companyID, SqlConnection dPOfficeConnection)
        {
            ArrayList companies = new ArrayList();
            CompanyClass[] array = new CompanyClass[0];

            using (SqlCommand sqlComm = new SqlCommand("GetAllCompaniesWhereCompanyHaveAccessrights", dPOfficeConnection))
            {
                sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                using (SqlDataReader dr = sqlComm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        //Prepare company ID
                        CompanyClass company = new CompanyClass(dr.GetInt64(0));
                        company.Name = dr.GetString(1);
                        company.Country = dr.GetString(2);
                        company.CompanyType = (CompanyType)dr.GetInt16(3);

                        //Insert
                        companies.Add(company);
                    }
                }

                array = (CompanyClass[])companies.ToArray(typeof(CompanyClass));
            }

            return CompanyClass.SortByName(array);
        }

        /// <summary>
        /// Reads only ID, name and country from each row. CompanyType on each result is therefore
        /// not set from the database and keeps the constructor's value.
        /// </summary>
        public static CompanyClass[] GetAllDealerCompaniesWhereCompanyHaveAccessrights(long companyID, SqlConnection dPOfficeConnection)
        {
            ArrayList companies = new ArrayList();
            CompanyClass[] array = new CompanyClass[0];

            using (SqlCommand sqlComm = new SqlCommand("GetAllDealerCompaniesWhereCompanyHaveAccessrights", dPOfficeConnection))
            {
                sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                using (SqlDataReader dr = sqlComm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        //Prepare company ID
                        CompanyClass company = new CompanyClass(dr.GetInt64(0));
                        company.Name = dr.GetString(1);
                        company.Country = dr.GetString(2);

                        //Insert
                        companies.Add(company);
                    }
                }

                array = (CompanyClass[])companies.ToArray(typeof(CompanyClass));
            }

            return CompanyClass.SortByName(array);
        }

        /// <summary>
        /// Opens its own connection and returns the rows of GetCompanyAndSubCompanies for the given
        /// ID. Each row is mapped through the same four columns as the other list methods, then
        /// sorted by SortByName.
        /// </summary>
        public static CompanyClass[] GetCompanyAndSubCompanies(long companyID)
        {
            ArrayList companies = new ArrayList();
            CompanyClass[] array = new CompanyClass[0];

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dPOfficeConnection.Open();

                using (SqlCommand sqlComm = new SqlCommand("GetCompanyAndSubCompanies", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    using (SqlDataReader dr = sqlComm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            CompanyClass company = new CompanyClass(dr.GetInt64(0));
                            company.Name = dr.GetString(1);
                            company.Country = dr.GetString(2);
                            company.CompanyType = (CompanyType)dr.GetInt16(3);
                            companies.Add(company);
                        }
                    }
                }

                array = (CompanyClass[])companies.ToArray(typeof(CompanyClass));
                dPOfficeConnection.Close();
            }

            return CompanyClass.SortByName(array);
        }

        /// <summary>
        /// Builds the list from two queries on one connection. A user whose
        /// AccessRightsInOwnCompany.CompanyAdministration flag is set first gets every row of
        /// GetAllCompaniesAndSubCompanies for their own company. Every user then gets the rows of
        /// GetCompaniesWhereUserHaveCompanyAccessRights for their user ID. Results are appended
        /// without merging, so a company returned by both queries appears twice.
        /// </summary>
        public static CompanyClass[] GetAllCompaniesWhereUserCanGiveAccessrights(UserClass userClass)
        {
            ArrayList companies = new ArrayList();
            CompanyClass[] array = new CompanyClass[0];

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dPOfficeConnection.Open();

                if (userClass.AccessRightsInOwnCompany.CompanyAdministration)
                {
                    using (SqlCommand sqlComm = new SqlCommand("GetAllCompaniesAndSubCompanies", dPOfficeConnection))
                    {
                        sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                        sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = userClass.CompanyID;

                        using (SqlDataReader dr = sqlComm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                //Prepare company ID
                                CompanyClass company = new CompanyClass(dr.GetInt64(0));
                                company.Name = dr.GetString(1);
                                company.Country = dr.GetString(2);
                                company.CompanyType = (CompanyType)dr.GetInt16(3);

                                //Insert into array
                                companies.Add(company);
                            }
                        }
                    }
                }
                // This second query runs whatever the flag says. It starts only after the first
                // reader has been disposed, which is why both queries can share the one
                // connection.
                using (SqlCommand sqlComm = new SqlCommand("GetCompaniesWhereUserHaveCompanyAccessRights", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;

                    using (SqlDataReader dr = sqlComm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            //Prepare company ID
                            CompanyClass company = new CompanyClass(dr.GetInt64(0));
                            company.Name = dr.GetString(1);
                            company.Country = dr.GetString(2);
                            company.CompanyType = (CompanyType)dr.GetInt16(3);

                            //Insert into array
                            companies.Add(company);
                        }
                    }
                }

                // Example: an administrator whose first query yields A and B, and whose second
                // yields B and C, gets A, B, B, C here before SortByName runs.
                array = (CompanyClass[])companies.ToArray(typeof(CompanyClass));
                dPOfficeConnection.Close();
            }

            return CompanyClass.SortByName(array);
        }

        /// <summary>
        /// Loads the full record for one ID. The CompanyClass is created up front with the
        /// requested ID, so when the procedure returns no row the caller still gets an object with
        /// that ID and every other field unset. CompanyIDExists can tell the two cases apart.
        /// </summary>
        public static CompanyClass GetCompanyFromID(long companyID)
        {
            CompanyClass companyClass = new CompanyClass(companyID);

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlComm = new SqlCommand("GetCompanyFromID", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    dPOfficeConnection.Open();

                    using (SqlDataReader dr = sqlComm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Twelve columns are read by position, from 0 to 11. Each must be
                            // non-NULL, because typed getters such as GetString throw on a DBNull
                            // value.
                            companyClass.Name = dr.GetString(0);
                            companyClass.AddressLineOne = dr.GetString(1);
                            companyClass.AddressLineTwo = dr.GetString(2);
                            companyClass.AddressLineThree = dr.GetString(3);
                            companyClass.Country = dr.GetString(4);
                            companyClass.EMailAddress = dr.GetString(5);
                            companyClass.PhoneNumber = dr.GetString(6);
                            companyClass.HomePage = dr.GetString(7);
                            companyClass.Deleted = dr.GetBoolean(8);
                            companyClass.TimeCreated = dr.GetDateTime(9);
                            companyClass.CreatedByCompanyID = dr.GetInt64(10);
                            companyClass.CompanyType = (CompanyType)dr.GetInt16(11);
                        }

                        dr.Close();
                    }

                    dPOfficeConnection.Close();
                }
            }

            return companyClass;
        }

        /// <summary>
        /// Returns true when the first result column, read as an int, is above zero. Zero or a
        /// negative value gives false.
        /// </summary>
        public static bool CompanyIDExists(long companyID)
        {
            bool exists = false;

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlComm = new SqlCommand("CompanyIDExists", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    dPOfficeConnection.Open();

                    if ((int)sqlComm.ExecuteScalar() > 0)
                    {
                        exists = true;
                    }

                    dPOfficeConnection.Close();
                }
            }

            return exists;
        }

        /// <summary>
        /// Fills CompanyStats on each element of the caller's array in place, using one connection
        /// and one command whose parameter is reassigned for each company. The method never assigns
        /// the array reference itself, so the ref parameter hands back the same array.
        /// </summary>
        public static void GetCompanyStats(ref CompanyClass[] companies)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand sqlComm = new SqlCommand("GetCompanyStats", dPOfficeConnection))
                {
                    sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = 0;

                    dPOfficeConnection.Open();

                    for (int i = 0; i < companies.Length; i++)
                    {
                        sqlComm.Parameters["@VALCompanyID"].Value = companies[i].ID;

                        using (SqlDataReader dr = sqlComm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // A new struct is assigned for each row before its seven counters
                                // are set, so stats from an earlier call are replaced rather than
                                // added to. A company for which the procedure returns no row keeps
                                // whatever stats it had before.
                                companies[i].CompanyStats = new CompanyClass.CompanyStatsStruct();
                                // The counters come from columns 0 to 6 in this fixed order, and
                                // each column must be a SQL int for GetInt32 to succeed.
                                companies[i].CompanyStats.NumberOfSites = dr.GetInt32(0);
                                companies[i].CompanyStats.NumberOfPlanFiles = dr.GetInt32(1);
                                companies[i].CompanyStats.NumberOfDocumentations = dr.GetInt32(2);
                                companies[i].CompanyStats.NumberOfKits = dr.GetInt32(3);
                                companies[i].CompanyStats.NumberOfBackups = dr.GetInt32(4);
                                companies[i].CompanyStats.NumberOfMeasuringDevices = dr.GetInt32(5);
                                companies[i].CompanyStats.NumberOfUsers = dr.GetInt32(6);
                            }
                        }
                    }

                    dPOfficeConnection.Close();
                }
            }
        }

        /// <summary>
        /// Returns the users of one company from a caller-owned connection that must already be
        /// open. When filterOutDeleted is true, rows whose column 9 flag is set are skipped. When
        /// it is false, deleted and active users are both returned, and nothing here marks which is
        /// which.
        /// </summary>
        public static UserClass[] GetAllUsersInCompany(long companyID, bool filterOutDeleted, SqlConnection dPOfficeConnection)
        {
            List<UserClass> userList = new List<UserClass>();

            using (SqlCommand sqlComm = new SqlCommand("GetAllUsersInCompany", dPOfficeConnection))
            {
                sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                using (SqlDataReader dr = sqlComm.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The constructor takes column 1 first and column 0 second. Columns 2 to 6
                        // and column 8 fill the remaining fields, and this method does not read
                        // column 7.
                        UserClass userClass = new UserClass(dr.GetInt64(1), dr.GetInt64(0));
                        userClass.Username = dr.GetString(2);
                        userClass.CompanyName = dr.GetString(5);
                        userClass.Country = dr.GetString(6);
                        userClass.FirstName = dr.GetString(3);
                        userClass.FamilyName = dr.GetString(4);
                        userClass.UserType = (UserType)dr.GetInt16(8);

                        // The && short-circuits, so when filterOutDeleted is false column 9 is
                        // never read and a NULL there cannot throw.
                        if (filterOutDeleted && dr.GetBoolean(9))
                        {
                            //This user has been deleted, filter it out
                        }
                        else
                        {
                            userList.Add(userClass);
                        }
                    }
                }
            }

            return userList.ToArray();
        }
        #endregion
    }
}
