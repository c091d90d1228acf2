/*
 * Wraps SQL Server stored procedures that record and read field-computer licenses, serial numbers,
 * statistics, payment history and uploaded info or log blobs. SetNoNMEAStatistics and
 * GetComputerLicenseFromFieldComputer use a connection the caller passes in, which must already be
 * open because neither opens it. Every other method opens its own connection from
 * RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase and disposes it on return.
 * GetComputerLicenseFromFieldComputer turns the computer type into a setup id through
 * GetHardwareSetupIdFromComputerType before it queries. GetLicensesForCompany runs three
 * procedures in a fixed order on one connection, and the last step uses the licenses that the
 * second step kept.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

using ClassDefinitions;
using RentaDex.TimeDP;

namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    public static class HardwareOperations
    {
        /// <summary>
        /// Runs the procedure once for each element of timeSinceComputerStarted, with the same id,
        /// coordinator, version and rover values on every call. An empty array makes no call, and a
        /// null array throws at Length. No transaction is opened here, so an exception partway
        /// through stops the loop without undoing the executions already made.
        /// </summary>
        public static void SetNoNMEAStatistics(string MacAdress, SqlConnection dPOfficeConnection, 
            long coordinatorSerial, double[] timeSinceComputerStarted,string version, string roverSerialNumber)
        {
            using (SqlCommand command = new SqlCommand("SetNoNMEAStatistics", dPOfficeConnection))
            {
                command.CommandType = CommandType.StoredProcedure;
                
                command.Parameters.Add("@ValUniqueID", SqlDbType.NVarChar).Value = MacAdress;
                command.Parameters.Add("@ValCoordinatorSerial",SqlDbType.BigInt).Value=coordinatorSerial;
                command.Parameters.Add("@ValProgramVersion", SqlDbType.NVarChar).Value = version;
                command.Parameters.Add("@ValRoverSerialNumber", SqlDbType.NVarChar).Value = roverSerialNumber;
                // Added with no value because the loop sets it before each execution; with an
                // empty array the command never runs, so the missing value is never sent.
                command.Parameters.Add("@ValTimeSinceComputerStarted", SqlDbType.Float);

                for (int i=0;i<timeSinceComputerStarted.Length;i++)
                {
                    command.Parameters["@ValTimeSinceComputerStarted"].Value = timeSinceComputerStarted[i];
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns Inventory when the procedure yields no rows, and in that case hardwareID keeps
        /// whatever the caller passed in. When several rows come back, the loop overwrites both
        /// outputs each time, so the last row decides the result.
        /// </summary>
        public static PositionSystemComputerLicenseClass.LicenseTypes 
            GetComputerLicenseFromFieldComputer(string MacAdress,
            HardwareMethods.HardwareMethods.ComputerType computerType,
            SqlConnection dPOfficeConnection, UserClass userClass, 
            long coordinatorSerial,
            ref long hardwareID)        
        {
            long hardwareSetupID = 0;
            PositionSystemComputerLicenseClass.LicenseTypes resultLicense = PositionSystemComputerLicenseClass.LicenseTypes.Inventory;

            // The setup id sent below depends only on computerType; for example, TDSNomad gives
            // 16.
            hardwareSetupID=GetHardwareSetupIdFromComputerType(computerType);

            // Replacing userClass changes only this method's local reference, not the caller's
            // object, so the user and company ids sent below come from the new instance.
            if (userClass.ID == 0)
            {
                userClass = new UserClass(2,1);
            }

            using (SqlCommand command = new SqlCommand("GetComputerLicense5",dPOfficeConnection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@ValHardwareSetupID",SqlDbType.BigInt).Value=hardwareSetupID;
                command.Parameters.Add("@ValUniqueID", SqlDbType.NVarChar).Value = MacAdress;
                // The serial number and status are fixed here: an empty string and 1 on every
                // call, so only the setup id, unique id, user, company and coordinator vary.
                command.Parameters.Add("@ValSerialNumber", SqlDbType.NVarChar).Value = string.Empty;
                command.Parameters.Add("@ValStatusEnum", SqlDbType.SmallInt).Value = (short)1;
                command.Parameters.Add("@ValUserId", SqlDbType.BigInt).Value = userClass.ID;
                command.Parameters.Add("@ValCompanyId", SqlDbType.BigInt).Value = userClass.CompanyID;
                command.Parameters.Add("@ValCoordinatorSerial", SqlDbType.BigInt).Value = coordinatorSerial;
                using (SqlDataReader reader=command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetByte needs a tinyint column; the byte is cast straight to the enum
                        // without checking that it names a defined member.
                        resultLicense = (PositionSystemComputerLicenseClass.LicenseTypes)reader.GetByte(0);
                        hardwareID = reader.GetInt64(1);
                    }
                }

            }
            return resultLicense;
        }

        /// <summary>
        /// Any type not listed, including values added to the enum later, falls to the default and
        /// gets 17; the default's position among the cases does not affect which label matches.
        /// </summary>
        private static long GetHardwareSetupIdFromComputerType(HardwareMethods.HardwareMethods.ComputerType computerType)
        {
            switch (computerType)
            {
                case HardwareMethods.HardwareMethods.ComputerType.TDSAllegroCE:
                    return 14;
                case HardwareMethods.HardwareMethods.ComputerType.TDSNomad:
                    return 16;
                default:
                    return 17;
                case HardwareMethods.HardwareMethods.ComputerType.TrimbleP:
                    return 18;
                case HardwareMethods.HardwareMethods.ComputerType.TDSYellowCE:
                    return 15;
            }
        }

        /// <summary>
        /// Builds one license per unit for the company, then attaches each unit's payment history.
        /// All three procedures share one connection, and each reader is disposed before the next
        /// command executes.
        /// </summary>
        public static PositionSystemComputerLicenseClass[] GetLicensesForCompany(long companyID)
        {
            List<PositionSystemComputerLicenseClass> computerLicenses = new List<PositionSystemComputerLicenseClass>();

            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dpOfficeConnection.Open();
                
                List<int> years=new List<int>();

                using (SqlCommand command=new SqlCommand("GetYearsToCheckLicenseHistory",dpOfficeConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            years.Add(reader.GetInt32(0));
                        }
                    }
                }
                using (SqlCommand command=new SqlCommand("GetLicensesForCompany3", dpOfficeConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@ValCompanyID",SqlDbType.BigInt).Value=companyID;
                    DateTimeDP lastChangeTime = new DateTimeDP(new DateTime());
                    
                    // The finally block below disposes the reader even when a column read throws.
                    // The connection can only be reused for the next command once this reader is
                    // closed.
                    SqlDataReader reader = command.ExecuteReader();
                    try{
                    {
                        while (reader.Read())
                        {
                            PositionSystemComputerLicenseClass lic = new PositionSystemComputerLicenseClass();
                            lic.HardwareID = reader.GetInt64(0);
                            // Columns 1, 3 and 9 are read with GetString and no null check, so a
                            // NULL in any of them throws and ends the whole call.
                            lic.Uniqueidentifier = reader.GetString(1);
                            lic.CompanyOwner = reader.GetInt64(2);
                            lic.CompanyOwnerName = reader.GetString(3);
                            lastChangeTime = new DateTimeDP(reader.GetDateTime(4));
                            // Nullable columns fall back to defaults: license Inventory,
                            // coordinator 0, rental kit false, and the renter equals the owner
                            // when column 8 is NULL.
                            if (reader.IsDBNull(5))
                            {
                                lic.CurrentLicense = PositionSystemComputerLicenseClass.LicenseTypes.Inventory;
                            }
                            else
                            {
                                lic.CurrentLicense = (PositionSystemComputerLicenseClass.LicenseTypes)reader.GetByte(5);
                            }
                            if (reader.IsDBNull(6))
                            {
                                lic.LastCoordinator = 0;
                            }
                            else
                            {
                                lic.LastCoordinator = reader.GetInt64(6);
                            }
                            if (reader.IsDBNull(7))
                            {
                                lic.RentalKit = false;
                            }
                            else
                            {
                                lic.RentalKit = reader.GetBoolean(7);
                            }
                            if (reader.IsDBNull(8))
                            {
                                lic.CompanyRenter = lic.CompanyOwner;
                            }
                            else
                            {
                                lic.CompanyRenter = reader.GetInt64(8);
                            }
                            lic.DealerCompany = reader.GetString(9);
                            // Deduplication compares only with the last kept entry, so it relies
                            // on rows with the same unique identifier arriving next to each other.
                            // Rows for the same unit that are not adjacent both stay in the list.
                            if (computerLicenses.Count == 0)
                            {
                                computerLicenses.Add(lic);
                            }
                            else if (computerLicenses[computerLicenses.Count - 1].Uniqueidentifier != lic.Uniqueidentifier)
                            {
                                computerLicenses.Add(lic);
                            }
                            else if (lic.CompanyOwner != 2)
                            {
                                computerLicenses.RemoveAt(computerLicenses.Count - 1);
                                computerLicenses.Add(lic);
                            }
                        }
                    }
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Dispose();
                        }
                    }
                }
                using (SqlCommand command = new SqlCommand("GetLicenseHistoryForUnits", dpOfficeConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    
                    // One command and one parameter serve every unit; only the value changes per
                    // iteration, so each HardwareID in computerLicenses costs one round trip.
                    command.Parameters.Add("@ValHardwareID", SqlDbType.BigInt);
                    for (int i = 0; i < computerLicenses.Count; i++)
                    {
                        command.Parameters["@ValHardwareID"].Value = computerLicenses[i].HardwareID;
                        // Each reader must be disposed before the next ExecuteReader on the same
                        // connection, which the finally block ensures even if a row fails to read.
                        SqlDataReader reader = command.ExecuteReader();
                        try{
                        {
                            while (reader.Read())
                            {
                                PositionSystemComputerLicenseClass.PaymentHistory ph=new PositionSystemComputerLicenseClass.PaymentHistory();
                                ph.CompanyPaidToId=reader.GetInt64(0);
                                // Unlike column 5 of the license query, this level column is read
                                // as an int and narrowed to byte before the enum cast.
                                ph.LevelPaidFor = (PositionSystemComputerLicenseClass.LicenseTypes)(byte)reader.GetInt32(1);
                                ph.Year=reader.GetInt32(2);
                                ph.TimeChanged=new DateTimeDP(reader.GetDateTime(3));

                                ph.ChangedByUserID=reader.GetInt64(4);
                                ph.CompanyNamePaidTo=reader.GetString(5);
                                ph.UserNameChanged=reader.GetString(6);

                                // Rows go to the license at index i, the same entry whose
                                // HardwareID was sent, so history stays matched to its unit.
                                computerLicenses[i].AddPaymentHistory(ph);
                            }
                        }
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                reader.Dispose();
                            }
                        }                        
                    }
                }

            }

            return computerLicenses.ToArray();

        }

        /// <summary>
        /// Associates the serial with the unit found by MAC address; the connection is opened after
        /// the command is built, which is enough because it only needs to be open at execution.
        /// </summary>
        public static void SetComputerSerial(string macAddress, string serial)
        {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("SetComputerSerial", dpOfficeConnection))
                {
                    dpOfficeConnection.Open();
                   
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@ValMacAddress", SqlDbType.NVarChar).Value = macAddress;
                    command.Parameters.Add("@ValSerial",SqlDbType.NVarChar).Value=serial;

                    command.ExecuteNonQuery();


                }
            }
        }

        /// <summary>
        /// Writes the license level as a tinyint, the rental flag and the renter for the unit
        /// identified by HardwareID, and records the acting user id. Owner and other fields of the
        /// license object are not sent.
        /// </summary>
        public static void ChangeLicense(ClassDefinitions.PositionSystemComputerLicenseClass positionSystemComputerLicenseClass, UserClass userClass)
        {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("UpdateLicense3", dpOfficeConnection))
                {
                    dpOfficeConnection.Open();
                   
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@ValHardwareID", SqlDbType.BigInt).Value = positionSystemComputerLicenseClass.HardwareID;
                    command.Parameters.Add("@ValUserID",SqlDbType.BigInt).Value=userClass.ID;
                    // The enum is narrowed to byte to match the tinyint parameter, the same width
                    // GetComputerLicenseFromFieldComputer reads back with GetByte.
                    command.Parameters.Add("@ValLicenseType",SqlDbType.TinyInt).Value=(byte)positionSystemComputerLicenseClass.CurrentLicense;
                    command.Parameters.Add("@ValRentalKit", SqlDbType.Bit).Value = positionSystemComputerLicenseClass.RentalKit;
                    command.Parameters.Add("@ValCompanyRenter", SqlDbType.BigInt).Value = positionSystemComputerLicenseClass.CompanyRenter;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Records an owner change for the unit with reason LicenseChange; order, freight, shipment
        /// and extra-info fields are always sent as empty strings.
        /// </summary>
        public static void InsertOwnerChangeWhenChaningLicense(long companyIDOwner, PositionSystemComputerLicenseClass positionSystemComputerLicenseClass, UserClass userClass)
        {
 	        using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("InsertOwnerChangeWhenChaningLicense", dpOfficeConnection))
                {
                    dpOfficeConnection.Open();
                   
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@ValHardwareID", SqlDbType.BigInt).Value = positionSystemComputerLicenseClass.HardwareID;
                    command.Parameters.Add("@ValCompanyIDOwner",SqlDbType.BigInt).Value=companyIDOwner;
                    command.Parameters.Add("@ValUserIdChanging",SqlDbType.BigInt).Value=userClass.ID;
                    command.Parameters.Add("@ValOrderNumber", SqlDbType.NVarChar).Value = string.Empty;
                    command.Parameters.Add("@ValFreightInfo", SqlDbType.NVarChar).Value = string.Empty;
                    command.Parameters.Add("@ValShipmentNumber", SqlDbType.NVarChar).Value = string.Empty;
                    command.Parameters.Add("@VAlAdditionalInfo", SqlDbType.NVarChar).Value = string.Empty;
                    command.Parameters.Add("@ValReason", SqlDbType.SmallInt).Value = (short)PositionSystemComputerLicenseClass.OwnerChangeReason.LicenseChange;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sends the string as UTF-8 bytes in an Image parameter, so a character like "é" takes two
        /// bytes; a null string makes GetBytes throw before any connection is opened.
        /// </summary>
        public static void SendComputerInfo(string p)
        {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("InsertComputerInfo", dpOfficeConnection))
                {
                    dpOfficeConnection.Open();
                   
                    command.CommandType = CommandType.StoredProcedure;
                    
                    command.Parameters.Add("@ValByteInfo", SqlDbType.Image).Value=Encoding.UTF8.GetBytes(p);                                        
                    
                    command.ExecuteNonQuery();
                }
 
            }
        }

        /// <summary>
        /// Only the paid-to company, level, year and acting user are sent; TimeChanged and the name
        /// fields of the history entry are not passed.
        /// </summary>
        public static void UpdateOrInsertPaymentHistory(PositionSystemComputerLicenseClass.PaymentHistory paymentHistory, long hardwareID)
        {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("UpdateOrInsertPaymentHistory", dpOfficeConnection))
                {
                    dpOfficeConnection.Open();
                    
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@ValHardwareID",SqlDbType.BigInt).Value=hardwareID;
                    command.Parameters.Add("@ValCompanyPaidTo",SqlDbType.BigInt).Value=paymentHistory.CompanyPaidToId;
                    // Level goes out as an int, the same width GetLicensesForCompany reads back
                    // with GetInt32 for history rows.
                    command.Parameters.Add("@ValLicenseTypePaid",SqlDbType.Int).Value=(int)paymentHistory.LevelPaidFor;
                    command.Parameters.Add("@ValYearPaid",SqlDbType.Int).Value=paymentHistory.Year;
                    command.Parameters.Add("@ValChangedByUser",SqlDbType.BigInt).Value=paymentHistory.ChangedByUserID;

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Stores the byte array unchanged as an Image value, linked to the given coordinator and
        /// hardware ids.
        /// </summary>
        public static void SendCyrerexLog(byte[] p, long coordinatorID, long hardwareID)
        {
            using (SqlConnection dpOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand command = new SqlCommand("InsertCyrerexLog", dpOfficeConnection))
                {
                    dpOfficeConnection.Open();
                    
                    command.CommandType = CommandType.StoredProcedure;

                    command.Parameters.Add("@ValCoordinatorID",SqlDbType.BigInt).Value=coordinatorID;
                    command.Parameters.Add("@ValHardwareID",SqlDbType.BigInt).Value=hardwareID;
                    command.Parameters.Add("@Physicalfile",SqlDbType.Image).Value=p;
                    
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
