/*
 * Reads the database server's current time as a DateTime, going through DateTimeDP and its
 * UtcDateTime. The parameterless overload opens its own office-database connection and passes it
 * to the connection overload, which does the actual query. If the query returns no rows, the
 * DateTime.Now captured at the start is returned instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ClassDefinitions;
using RentaDex.TimeDP;


namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    public static class GeneralOperations
    {
        /// <summary>
        /// Returns the system UTC considering daylight saving. 
        /// </summary>
        public static DateTime GetSystemUTCTime()
        {
            DateTime systemUTC = DateTime.Now;
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                // The connection is opened first because ExecuteReader in the overload below
                // throws on a closed connection.
                systemUTC = GetSystemUTCTime(officeConnection);
            }
            return systemUTC;
        }

        /// <summary>
        /// Returns the system UTC considering daylight saving. 
        /// </summary>
        public static DateTime GetSystemUTCTime(SqlConnection programSettingsConnection)
        {
            DateTime systemUTC = DateTime.Now;

            // CommandType stays at Text, so the procedure name is sent as a one-statement batch,
            // which SQL Server runs as a procedure call.
            using (SqlCommand cmd = new SqlCommand("GetSystemUTCTime3", programSettingsConnection))
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Each row's first column is wrapped and converted; if there are several rows,
                    // the last one wins.
                    while (reader.Read())
                    {
                        DateTimeDP dateTime = new DateTimeDP(reader.GetDateTime(0));
                        systemUTC = dateTime.UtcDateTime;
                    }
                }
            }

            return systemUTC;
        }


        public static PositionSystemComputerLicenseClass[] GetLicensesForCompany(long companyID)
        {
            return new PositionSystemComputerLicenseClass[0];
        }




    }
}
