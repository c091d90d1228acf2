/*
 * Reads and writes company rows in the office database through stored procedures, one static
 * method per procedure, plus one method that lists a company's users. Methods without a connection
 * argument build their own connection from
 * RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase, open it just before executing and
 * dispose it on return. Methods that take a SqlConnection never open or close it, so the caller
 * must pass an already open connection and keep it open across calls. Readers map result columns
 * by position into CompanyClass or UserClass objects. Every method that returns a CompanyClass
 * array passes it through CompanyClass.SortByName first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Collections;
using ClassDefinitions;
using RentaDex;

namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    public class CompanyOperations
    {     
        /// <summary>
        /// Returns column 0 of the last row the procedure yields, or an empty string when it yields
        /// no rows. A NULL name makes GetString throw.
        /// </summary>
        public static string GetCompanyNameFromID(Int64 companyID)
        {           
            string companyName = "";
          
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand GetCompanyNameFromIDComm = new SqlCommand("GetCompanyNameFromID", ZalriViaConnection))
                {
                    GetCompanyNameFromIDComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetCompanyNameFromIDComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    // The connection is opened only after the command and its parameter are set
                    // up, and ExecuteReader needs it open.
                    ZalriViaConnection.Open();

                    using (SqlDataReader oReader = GetCompanyNameFromIDComm.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            companyName = oReader.GetString(0);
                        }
                    }
                }
                ZalriViaConnection.Close();
            }
           
            return companyName; 
        }

        /// <summary>
        /// Runs GetCompanyNameFromID once per site on the caller's open connection, reusing one
        /// command and changing only the parameter value, and appends every name each call returns.
        /// The result lines up with sites only when each call yields exactly one row. For example,
        /// if the sites' companies are A, B and C and B has no row, two names come back and C's
        /// name sits at index 1.
        /// </summary>
        public static string[] GetCompanyNamesFromID(SiteClass[] sites, SqlConnection dPOfficeConnection)
        {
            List<string> companyNames = new List<string>();
            using (SqlCommand GetCompanyNameFromIDComm = new SqlCommand("GetCompanyNameFromID",dPOfficeConnection))
            {
                GetCompanyNameFromIDComm.CommandType = System.Data.CommandType.StoredProcedure;
                // The parameter is created once with a starting value (the first site's ID, or 0
                // for an empty array) so the loop only has to overwrite Value. With an empty array
                // the loop never runs and an empty array is returned.
                GetCompanyNameFromIDComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = sites.Length > 0 ? sites[0].CompanyID : 0;

                for (int i = 0; i < sites.Length; i++)
                {
                    GetCompanyNameFromIDComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetCompanyNameFromIDComm.Parameters["@VALCompanyID"].Value = sites[i].CompanyID;

                    // Each reader is disposed before the next ExecuteReader runs. This is needed
                    // because a connection without multiple active result sets allows only one
                    // open reader at a time.
                    using (SqlDataReader oReader = GetCompanyNameFromIDComm.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            companyNames.Add(oReader.GetString(0));
                        }
                    }
                }
            }
            return companyNames.ToArray();
        }


        /// <summary>
        /// Falls back to CompanyType.ZalriVia when no row is found, so an unknown ID cannot be told
        /// apart from a company of that type.
        /// </summary>
        public static CompanyType GetCompanyTypeFromID(Int64 companyID)
        {
            // This default stays unless a row is read. With several rows, the last row's type
            // wins.
            CompanyType companyType = CompanyType.ZalriVia;
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand GetCompanyTypeFromIDComm = new SqlCommand("GetCompanyTypeFromID", ZalriViaConnection))
                {
                    GetCompanyTypeFromIDComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetCompanyTypeFromIDComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    ZalriViaConnection.Open();

                    using (SqlDataReader oReader = GetCompanyTypeFromIDComm.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            // Column 0 must be a smallint, because GetInt16 throws on another SQL
                            // type or on NULL. The cast accepts any short, even one that has no
                            // CompanyType member.
                            companyType = (CompanyType)oReader.GetInt16(0);
                        }
                    }
                    ZalriViaConnection.Close();
                }
            }
            return companyType;
        }
       
        /// <summary>
        /// Asks the procedure for a count of companies matching the name and country ID, and
        /// reports true when the count is above zero.
        /// </summary>
        public static bool IsCompanyNamePresentInCountry(string companyName, string companyCountryID)
        {           
            bool isCompanyPresent = false;
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand isCompanyPresentInCountryComm = new SqlCommand("IsCompanyNamePresentInCountry", ZalriViaConnection))
                {
                    isCompanyPresentInCountryComm.CommandType = System.Data.CommandType.StoredProcedure;
                    isCompanyPresentInCountryComm.Parameters.Add("@VALCompanyName", System.Data.SqlDbType.NVarChar).Value = companyName;
                    isCompanyPresentInCountryComm.Parameters.Add("@VALCompanyCountryID", System.Data.SqlDbType.NVarChar).Value = companyCountryID;

                    ZalriViaConnection.Open();

                    // ExecuteScalar returns the first column of the first row as a boxed object.
                    // Unboxing to int needs an int column, and an empty result gives null, which
                    // makes this cast throw.
                    int count = (int)isCompanyPresentInCountryComm.ExecuteScalar();
                    if (count > 0)
                    {
                        isCompanyPresent = true;
                    }
                    else
                    {
                        isCompanyPresent = false;
                    }

                    ZalriViaConnection.Close();
                }
            }
            return isCompanyPresent;            
        }
       
        /// <summary>
        /// Inserts one company from companyClass's fields. No ID or TimeCreated is sent, so the
        /// procedure decides both, and this method returns nothing to the caller.
        /// </summary>
        public static void CreateNewCompany(CompanyClass companyClass)
        {           
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                 using (SqlCommand CreateNewCompanyComm = new SqlCommand("CreateNewCompany"))
                {
                CreateNewCompanyComm.Connection = ZalriViaConnection;
                CreateNewCompanyComm.CommandType = System.Data.CommandType.StoredProcedure;
                CreateNewCompanyComm.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = companyClass.Name;
                CreateNewCompanyComm.Parameters.Add("@VALCountry", System.Data.SqlDbType.NVarChar).Value = companyClass.Country;
                CreateNewCompanyComm.Parameters.Add("@VALAddressLineOne", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineOne;
                CreateNewCompanyComm.Parameters.Add("@VALAddressLineTwo", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineTwo;
                CreateNewCompanyComm.Parameters.Add("@VALAddressLineThree", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineThree;
                CreateNewCompanyComm.Parameters.Add("@VALEMail", System.Data.SqlDbType.NVarChar).Value = companyClass.EMailAddress;
                CreateNewCompanyComm.Parameters.Add("@VALPhoneNumber", System.Data.SqlDbType.NVarChar).Value = companyClass.PhoneNumber;
                CreateNewCompanyComm.Parameters.Add("@VALDeleted", System.Data.SqlDbType.Bit).Value = companyClass.Deleted;
                CreateNewCompanyComm.Parameters.Add("@VALCreatedByCompanyID", System.Data.SqlDbType.BigInt).Value = companyClass.CreatedByCompanyID;
                // The enum goes through Convert.ToInt16 to match the SmallInt parameter. An
                // underlying value outside the short range throws OverflowException.
                CreateNewCompanyComm.Parameters.Add("@VALCompanyType", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(companyClass.CompanyType);
                CreateNewCompanyComm.Parameters.Add("@VALHomePage", System.Data.SqlDbType.NVarChar).Value = companyClass.HomePage;


                // The connection is opened after every parameter is added, because ExecuteNonQuery
                // fails on a closed connection.
                ZalriViaConnection.Open();
                CreateNewCompanyComm.ExecuteNonQuery();
                }
                ZalriViaConnection.Close();
            }                             
        }
       
        /// <summary>
        /// Writes the editable fields of companyClass back through the UpdateCompany procedure,
        /// keyed by companyClass.ID. Unlike CreateNewCompany, it passes no CreatedByCompanyID or
        /// TimeCreated, so this call does not supply those values.
        /// </summary>
        public static void UpdateCompany(CompanyClass companyClass)
        {      
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand UpdateCompanyComm = new SqlCommand("UpdateCompany"))
                {
                UpdateCompanyComm.Connection = ZalriViaConnection;
                UpdateCompanyComm.CommandType = System.Data.CommandType.StoredProcedure;
                UpdateCompanyComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.NVarChar).Value = companyClass.ID;
                UpdateCompanyComm.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = companyClass.Name;
                UpdateCompanyComm.Parameters.Add("@VALCountry", System.Data.SqlDbType.NVarChar).Value = companyClass.Country;
                UpdateCompanyComm.Parameters.Add("@VALAddressLineOne", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineOne;
                UpdateCompanyComm.Parameters.Add("@VALAddressLineTwo", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineTwo;
                UpdateCompanyComm.Parameters.Add("@VALAddressLineThree", System.Data.SqlDbType.NVarChar).Value = companyClass.AddressLineThree;
                UpdateCompanyComm.Parameters.Add("@VALEMail", System.Data.SqlDbType.NVarChar).Value = companyClass.EMailAddress;
                UpdateCompanyComm.Parameters.Add("@VALHomePage", System.Data.SqlDbType.NVarChar).Value = companyClass.HomePage;
                UpdateCompanyComm.Parameters.Add("@VALPhoneNumber", System.Data.SqlDbType.NVarChar).Value = companyClass.PhoneNumber;
                UpdateCompanyComm.Parameters.Add("@VALDeleted", System.Data.SqlDbType.Bit).Value = companyClass.Deleted;
                UpdateCompanyComm.Parameters.Add("@VALCompanyType", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(companyClass.CompanyType);
                ZalriViaConnection.Open();
                UpdateCompanyComm.ExecuteNonQuery();
                }
                ZalriViaConnection.Close();
            } 
        }
        
        /// <summary>
        /// Collects one partly filled CompanyClass per row: ID, name, country and type only, while
        /// the address and contact fields stay unset. No match yields an empty array.
        /// </summary>
        public static CompanyClass[] GetCompaniesFromName(string companyName)
        {
            ArrayList companyArrayList = new ArrayList();
            CompanyClass[] companyInfo = new CompanyClass[0];
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                ZalriViaConnection.Open();
                using (SqlCommand GetCompaniesFromNameComm = new SqlCommand("GetCompaniesFromName", ZalriViaConnection))
                {
                    GetCompaniesFromNameComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetCompaniesFromNameComm.Parameters.Add("@VALName", System.Data.SqlDbType.NVarChar).Value = companyName;
                    using (SqlDataReader oReader = GetCompaniesFromNameComm.ExecuteReader())
                    {

                        while (oReader.Read())
                        {
                            CompanyClass companyClass = new CompanyClass(oReader.GetInt64(0));
                            companyClass.Name = oReader.GetString(1);
                            companyClass.Country = oReader.GetString(2);
                            companyClass.CompanyType = (CompanyType)oReader.GetInt16(3);
                            companyArrayList.Add(companyClass);
                        }
                    }
                }
                // ArrayList.ToArray(Type) copies the list into a CompanyClass[]. Every element
                // added is a CompanyClass, so the cast succeeds.
                companyInfo = (CompanyClass[])companyArrayList.ToArray(typeof(CompanyClass));
                ZalriViaConnection.Close();
            }
            return CompanyClass.SortByName(companyInfo);
        }
               
        /// <summary>
        /// Uses the same four-column mapping as GetCompaniesFromName, but runs on the caller's
        /// connection, which must already be open. This method neither opens nor closes that
        /// connection.
        /// </summary>
        public static CompanyClass[] GetAllCompaniesWhereCompanyHaveAccessrights(Int64 companyID, SqlConnection dPOfficeConnection)
        {
            ArrayList companyArrayList = new ArrayList();
            CompanyClass[] companyInfo = new CompanyClass[0];
            using (SqlCommand GetAllCompaniesWhereCompanyHaveAccessrightsComm = new SqlCommand("GetAllCompaniesWhereCompanyHaveAccessrights", dPOfficeConnection))
            {
                GetAllCompaniesWhereCompanyHaveAccessrightsComm.CommandType = System.Data.CommandType.StoredProcedure;
                GetAllCompaniesWhereCompanyHaveAccessrightsComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;
                using (SqlDataReader oReader = GetAllCompaniesWhereCompanyHaveAccessrightsComm.ExecuteReader())
                {

                    while (oReader.Read())
                    {
                        CompanyClass companyClass = new CompanyClass(oReader.GetInt64(0));
                        companyClass.Name = oReader.GetString(1);
                        companyClass.Country = oReader.GetString(2);
                        companyClass.CompanyType = (CompanyType)oReader.GetInt16(3);
                        companyArrayList.Add(companyClass);
                    }
                }
                
            }
            // The array is built after the using block, so the reader and command are already
            // disposed and the connection is free for the caller's next command.
            companyInfo = (CompanyClass[])companyArrayList.ToArray(typeof(CompanyClass));
            return CompanyClass.SortByName(companyInfo);
        }

        /// <summary>
        /// Reads only ID, name and country. No type column is read, so CompanyType keeps whatever
        /// value the CompanyClass constructor gives it.
        /// </summary>
        public static CompanyClass[] GetAllDealerCompaniesWhereCompanyHaveAccessrights(Int64 companyID, SqlConnection dPOfficeConnection)
        {
            ArrayList companyArrayList = new ArrayList();
            CompanyClass[] companyInfo = new CompanyClass[0];
            using (SqlCommand GetAllCompaniesWhereCompanyHaveAccessrightsComm = new SqlCommand("GetAllDealerCompaniesWhereCompanyHaveAccessrights", dPOfficeConnection))
            {
                GetAllCompaniesWhereCompanyHaveAccessrightsComm.CommandType = System.Data.CommandType.StoredProcedure;
                GetAllCompaniesWhereCompanyHaveAccessrightsComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;
                using (SqlDataReader oReader = GetAllCompaniesWhereCompanyHaveAccessrightsComm.ExecuteReader())
                {

                    while (oReader.Read())
                    {
                        CompanyClass companyClass = new CompanyClass(oReader.GetInt64(0));
                        companyClass.Name = oReader.GetString(1);
                        companyClass.Country = oReader.GetString(2);
                        companyArrayList.Add(companyClass);
                    }
                }
            }
            companyInfo = (CompanyClass[])companyArrayList.ToArray(typeof(CompanyClass));
            return CompanyClass.SortByName(companyInfo);
        }

        /// <summary>
        /// Opens its own connection and maps the same four columns as GetCompaniesFromName for the
        /// rows the procedure returns for this company ID.
        /// </summary>
        public static CompanyClass[] GetCompanyAndSubCompanies(Int64 companyID)
        {
            ArrayList companyArrayList = new ArrayList();
            CompanyClass[] companyInfo = new CompanyClass[0];
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                ZalriViaConnection.Open();
                using (SqlCommand GetAllCompanyAndSubCompaniesComm = new SqlCommand("GetCompanyAndSubCompanies", ZalriViaConnection))
                {
                    GetAllCompanyAndSubCompaniesComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetAllCompanyAndSubCompaniesComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;
                    using (SqlDataReader oReader = GetAllCompanyAndSubCompaniesComm.ExecuteReader())
                    {

                        while (oReader.Read())
                        {
                            CompanyClass companyClass = new CompanyClass(oReader.GetInt64(0));
                            companyClass.Name = oReader.GetString(1);
                            companyClass.Country = oReader.GetString(2);
                            companyClass.CompanyType = (CompanyType)oReader.GetInt16(3);
                            companyArrayList.Add(companyClass);
                        }
                    }
                }
                companyInfo = (CompanyClass[])companyArrayList.ToArray(typeof(CompanyClass));
                ZalriViaConnection.Close();
            }
            return CompanyClass.SortByName(companyInfo);
        }
              
        /// <summary>
        /// Merges two result sets into one list. The first holds every company from
        /// GetAllCompaniesAndSubCompanies for the user's own company, but only when the user has
        /// company administration rights there. The second holds the companies where the user has
        /// company access rights. A company returned by both queries appears twice, because nothing
        /// removes duplicates before SortByName.
        /// </summary>
        public static CompanyClass[] GetAllCompaniesWhereUserCanGiveAccessrights(UserClass userClass)
        {
            ArrayList allCompanyArrayList = new ArrayList();
            CompanyClass[] companyInfo = new CompanyClass[0];
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                ZalriViaConnection.Open();
                using (SqlCommand GetAllCompaniesComm = new SqlCommand("GetAllCompaniesAndSubCompanies", ZalriViaConnection))
                {
                    GetAllCompaniesComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetAllCompaniesComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = userClass.CompanyID;
                    // When the right is missing, the first command is built but never executed, so
                    // only the second query adds companies.
                    if( userClass.AccessRightsInOwnCompany.CompanyAdministration)
                    {
                        using (SqlDataReader oReader = GetAllCompaniesComm.ExecuteReader())
                        {
                            while (oReader.Read())
                            {
                                CompanyClass companyClass = new CompanyClass(oReader.GetInt64(0));
                                companyClass.Name = oReader.GetString(1);
                                companyClass.Country = oReader.GetString(2);
                                companyClass.CompanyType = (CompanyType)oReader.GetInt16(3);
                                allCompanyArrayList.Add(companyClass);
                            }
                        }

                    }

                }

                // The second command reuses the same open connection. It can run because the first
                // reader was disposed when its using block ended.
                using (SqlCommand GetAllCompaniesComm = new SqlCommand("GetCompaniesWhereUserHaveCompanyAccessRights", ZalriViaConnection))
                {
                    GetAllCompaniesComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetAllCompaniesComm.Parameters.Add("@VALUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    
                    using (SqlDataReader oReader = GetAllCompaniesComm.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            CompanyClass companyClass = new CompanyClass(oReader.GetInt64(0));
                            companyClass.Name = oReader.GetString(1);
                            companyClass.Country = oReader.GetString(2);
                            companyClass.CompanyType = (CompanyType)oReader.GetInt16(3);
                            allCompanyArrayList.Add(companyClass);
                        }
                    }
                }

                companyInfo = (CompanyClass[])allCompanyArrayList.ToArray(typeof(CompanyClass));
                ZalriViaConnection.Close();
            }

          

            return CompanyClass.SortByName(companyInfo);
        }
        
        
        /// <summary>
        /// Returns a CompanyClass carrying the given ID even when no row matches, with every other
        /// field left as the constructor sets it. The result alone therefore cannot show whether
        /// the company exists; CompanyIDExists answers that.
        /// </summary>
        public static CompanyClass GetCompanyFromID(Int64 companyID)
        {
            CompanyClass companyClass = new CompanyClass(companyID);
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand GetCompaniesFromNameComm = new SqlCommand("GetCompanyFromID", ZalriViaConnection))
                {
                    GetCompaniesFromNameComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetCompaniesFromNameComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;
                    ZalriViaConnection.Open();
                    using (SqlDataReader oReader = GetCompaniesFromNameComm.ExecuteReader())
                    {

                        while (oReader.Read())
                        {
                            // The name is returned as stored, so writing this object back with
                            // UpdateCompany keeps the stored name.
                            companyClass.Name = oReader.GetString(0);
                            // This procedure has its own column order: name at 0, country at 4 and
                            // type at 11. A NULL in any of these twelve columns makes its Get call
                            // throw.
                            companyClass.AddressLineOne = oReader.GetString(1);
                            companyClass.AddressLineTwo = oReader.GetString(2);
                            companyClass.AddressLineThree = oReader.GetString(3);
                            companyClass.Country = oReader.GetString(4);
                            companyClass.EMailAddress = oReader.GetString(5);
                            companyClass.PhoneNumber = oReader.GetString(6);
                            companyClass.HomePage = oReader.GetString(7);
                            companyClass.Deleted = oReader.GetBoolean(8);
                            companyClass.TimeCreated = new RentaDex.TimeDP.DateTimeDP(oReader.GetDateTime(9));
                            companyClass.CreatedByCompanyID = oReader.GetInt64(10);
                            companyClass.CompanyType = (CompanyType)oReader.GetInt16(11);
                        }
                        oReader.Close();
                    }
                    ZalriViaConnection.Close();
                }
            }
            return companyClass;
        }
              
        /// <summary>
        /// Returns true only when the procedure's scalar count is above zero. As in
        /// IsCompanyNamePresentInCountry, the scalar must come back as an int for the cast to
        /// succeed.
        /// </summary>
        public static bool CompanyIDExists(Int64 companyID)
        {
            bool companyIDExists = false;
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand GetIdsCom = new SqlCommand("CompanyIDExists", ZalriViaConnection))
                {
                    GetIdsCom.CommandType = System.Data.CommandType.StoredProcedure;
                    GetIdsCom.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    ZalriViaConnection.Open();
                    int count = (int)GetIdsCom.ExecuteScalar();
                    if (count > 0)
                    {
                        companyIDExists = true;
                    }
                    ZalriViaConnection.Close();
                }
            }
            return companyIDExists;
        }
        
        /// <summary>
        /// Fills CompanyStats on each array element in place, running the GetCompanyStats procedure
        /// once per company over one connection and one reused command. A company whose call
        /// returns no row keeps its previous CompanyStats. An empty array opens and closes the
        /// connection without running any call.
        /// </summary>
        public static void GetCompanyStats(ref CompanyClass[] companies)
        {
            using (SqlConnection ZalriViaConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand GetCompanyServerSpeedComm = new SqlCommand("GetCompanyStats", ZalriViaConnection))
                {
                    GetCompanyServerSpeedComm.CommandType = System.Data.CommandType.StoredProcedure;
                    // The parameter starts at 0 only so that it exists. The loop overwrites it
                    // with each company's ID before any call.
                    GetCompanyServerSpeedComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = 0;
                    ZalriViaConnection.Open();
                    for (int i = 0; i < companies.Length; i++)
                    {
                        GetCompanyServerSpeedComm.Parameters["@VALCompanyID"].Value = companies[i].ID;

                        using (SqlDataReader oReader = GetCompanyServerSpeedComm.ExecuteReader())
                        {
                            while (oReader.Read())
                            {
                                // A fresh CompanyStatsStruct is created per row, so all seven
                                // counts come from one row and none are left over from earlier
                                // values. With several rows, the last row's counts stay.
                                companies[i].CompanyStats = new CompanyClass.CompanyStatsStruct();

                                companies[i].CompanyStats.NumberOfSites = oReader.GetInt32(0);
                                companies[i].CompanyStats.NumberOfPlanFiles = oReader.GetInt32(1);
                                companies[i].CompanyStats.NumberOfDocumentations = oReader.GetInt32(2);
                                companies[i].CompanyStats.NumberOfKits = oReader.GetInt32(3);
                                companies[i].CompanyStats.NumberOfBackups = oReader.GetInt32(4);
                                companies[i].CompanyStats.NumberOfMeasuringDevices = oReader.GetInt32(5);
                                companies[i].CompanyStats.NumberOfUsers = oReader.GetInt32(6);
                            }
                        }
                    }

                    ZalriViaConnection.Close();
                }
            }
        }
                
        /// <summary>
        /// Builds one UserClass per row on the caller's open connection, passing column 1 and then
        /// column 0 to the constructor. It drops a row whose column 9 flag is set, but only when
        /// filterOutDeleted is true.
        /// </summary>
        public static ClassDefinitions.UserClass[] GetAllUsersInCompany(Int64 companyID, bool filterOutDeleted, SqlConnection dPOfficeConnection)
        {
            List<ClassDefinitions.UserClass> userClassInfoArray = new List<UserClass>();
                using (SqlCommand GetAllUsersInCompanyComm = new SqlCommand("GetAllUsersInCompany", dPOfficeConnection))
                {
                    GetAllUsersInCompanyComm.CommandType = System.Data.CommandType.StoredProcedure;
                    GetAllUsersInCompanyComm.Parameters.Add("@VALCompanyID", System.Data.SqlDbType.BigInt).Value = companyID;

                    using (SqlDataReader oReader = GetAllUsersInCompanyComm.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            UserClass userClass = new UserClass(oReader.GetInt64(1),oReader.GetInt64(0));
                            userClass.Username = oReader.GetString(2);
                            userClass.CompanyName = oReader.GetString(5);
                            userClass.Country = oReader.GetString(6);
                            userClass.FirstName = oReader.GetString(3);
                            userClass.FamilyName = oReader.GetString(4);
                            userClass.UserType = (UserType)oReader.GetInt16(8);
                            // Example: if filterOutDeleted is true and column 9 is true, the user
                            // is skipped. If filterOutDeleted is false, every row is kept whatever
                            // column 9 holds. The object is built before this test, so a skipped
                            // row's columns must still be readable.
                            if (!oReader.GetBoolean(9) || !filterOutDeleted)
                            {
                                userClassInfoArray.Add(userClass);
                            }
                        }
                    }
                }
            return userClassInfoArray.ToArray();
        }
    }
}
