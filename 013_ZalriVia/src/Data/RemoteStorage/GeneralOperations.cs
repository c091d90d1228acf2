/*
 * Reads the current time from the database server. One overload opens its own connection; the
 * other uses a connection the caller has already opened, and the first simply opens one and hands
 * it to the second.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public static class GeneralOperations
    {
        public static DateTime GetSystemUTCTime()
        {
            DateTime systemUTCTime = DateTime.Now;

            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dPOfficeConnection.Open();
                systemUTCTime = GetSystemUTCTime(dPOfficeConnection);
            }

            return systemUTCTime;

        }

        /// <summary>
        /// The connection must already be open. CommandType stays at its default of Text, and a
        /// batch made of just a procedure name runs that procedure. If no row comes back, the local
        /// DateTime.Now is returned instead of a server value.
        /// </summary>
        public static DateTime GetSystemUTCTime(SqlConnection programSettingsConnection)
        {
          DateTime systemUTCTime = DateTime.Now;
          using (SqlCommand ackCommand = new SqlCommand("GetSystemUTCTime3", programSettingsConnection))
          {
            using (SqlDataReader reader = ackCommand.ExecuteReader())
            {
              while (reader.Read())
              {
                systemUTCTime = reader.GetDateTime(0);
              }
            }
          }
          return systemUTCTime;
        }

        public static PositionSystemComputerLicenseClass[] GetLicensesForCompany(long companyID)
        {
            return new PositionSystemComputerLicenseClass[0];
        }
    }
}
