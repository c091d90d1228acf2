/*
 * Sends field-computer data to the office database and reads licence information back.
 * GetComputerLicenseFromFieldComputer turns the computer type into a setup ID, then asks the
 * database for the licence type and hardware ID. The caller can send that hardware ID on later
 * through SendCyrerexLog. SetNoNMEAStatistics and the licence lookup work on a connection the
 * caller has already opened, while the remaining methods open their own connection for a single
 * call.
 */
using ZalriVia.Business.Entities;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ZalriVia.Data.RemoteStorage
{
    public static class HardwareOperations
    {
        /// <summary>
        /// The connection must already be open. The procedure runs once for each element of
        /// timeSinceComputerStarted, with every other parameter kept the same; for example, an
        /// array of three values makes three calls, and an empty array makes none.
        /// </summary>
        public static void SetNoNMEAStatistics(string MacAdress, SqlConnection dPOfficeConnection, long coordinatorSerial, double[] timeSinceComputerStarted,string version, string roverSerialNumber)
        {
            using (SqlCommand ackCommand = new SqlCommand("SetNoNMEAStatistics", dPOfficeConnection))
            {
              ackCommand.CommandType = CommandType.StoredProcedure;
              ackCommand.Parameters.Add("@ValUniqueID", SqlDbType.NVarChar).Value = MacAdress;
              ackCommand.Parameters.Add("@ValCoordinatorSerial", SqlDbType.BigInt).Value = coordinatorSerial;
              ackCommand.Parameters.Add("@ValProgramVersion", SqlDbType.NVarChar).Value = version;
              ackCommand.Parameters.Add("@ValRoverSerialNumber", SqlDbType.NVarChar).Value = roverSerialNumber;

              ackCommand.Parameters.Add("@ValTimeSinceComputerStarted", SqlDbType.Float);
              for(int counter = 0; counter < timeSinceComputerStarted.Length; counter ++)
              {
                ackCommand.Parameters["@ValTimeSinceComputerStarted"].Value = timeSinceComputerStarted[counter];
                ackCommand.ExecuteNonQuery();
              }
            }
        }

        /// <summary>
        /// Returns WithoutLicense and leaves hardwareID unchanged if the procedure returns no row.
        /// If there are several rows, the last one sets both values. The connection must already be
        /// open.
        /// </summary>
        public static PositionSystemComputerLicenseClass.LicenseTypes GetComputerLicenseFromFieldComputer(string MacAdress, ComputerType computerType, SqlConnection dPOfficeConnection, UserClass userClass, long coordinatorSerial, ref long hardwareID)
        {
          long hardwareSetupID = 0;
          PositionSystemComputerLicenseClass.LicenseTypes licenseType = PositionSystemComputerLicenseClass.LicenseTypes.WithoutLicense;
          hardwareSetupID = GetHardwareSetupIdFromComputerType(computerType);
          // A user with ID 0 is replaced by a UserClass built from fixed values before the query
          // runs. Only the local variable is reassigned, so the caller's object is untouched.
          if (userClass.ID == 0)
          {
            userClass = new UserClass(2, 1);
          }

          using (SqlCommand ackCommand = new SqlCommand("GetComputerLicense5", dPOfficeConnection))
          {
            ackCommand.CommandType = CommandType.StoredProcedure;

            ackCommand.Parameters.Add("@ValHardwareSetupID", SqlDbType.BigInt).Value = hardwareSetupID;
            ackCommand.Parameters.Add("@ValUniqueID", SqlDbType.NVarChar).Value = MacAdress;
            // An empty serial number is always sent, so the lookup depends on the unique ID, the
            // setup ID and the user rather than on a serial.
            ackCommand.Parameters.Add("@ValSerialNumber", SqlDbType.NVarChar).Value = string.Empty;
            ackCommand.Parameters.Add("@ValStatusEnum", SqlDbType.SmallInt).Value = (short)PositionSystemComputerLicenseClass.ComputerStatus.Active;
            ackCommand.Parameters.Add("@ValUserId", SqlDbType.BigInt).Value = userClass.ID;
            ackCommand.Parameters.Add("@ValCompanyId", SqlDbType.BigInt).Value = userClass.CompanyID;
            ackCommand.Parameters.Add("@ValCoordinatorSerial", SqlDbType.BigInt).Value = coordinatorSerial;
            using (SqlDataReader reader = ackCommand.ExecuteReader())
            {
              while (reader.Read())
              {
                // Column 0 must be a byte (tinyint), because GetByte does not convert other types.
                // Its value is cast straight to LicenseTypes.
                licenseType = (PositionSystemComputerLicenseClass.LicenseTypes)reader.GetByte(0);
                hardwareID = reader.GetInt64(1);
              }
            }
          }

          return licenseType;
        }

        /// <summary>
        /// Maps each computer type to a fixed setup ID. Grader and any value without its own case
        /// both return 17.
        /// </summary>
        private static long GetHardwareSetupIdFromComputerType(ComputerType computerType)
        {
          switch (computerType)
          {
            case ComputerType.Base:
              {
                return 14;
              }
            case ComputerType.AIC:
              {
                return 16;
              }
            case ComputerType.Compactor:
              {
                return 18;
              }
            case ComputerType.Rover:
              {
                return 15;
              }
            case ComputerType.Grader:
            default:
              {
                return 17;
              }
          }
        }

        /// <summary>
        /// Opens its own connection. The connection is opened after the command is created, which
        /// works because a command only needs an open connection when it is executed.
        /// </summary>
        public static void SetComputerSerial(string macAddress, string serial)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand ackCommand = new SqlCommand("SetComputerSerial", dPOfficeConnection))
                {
                    dPOfficeConnection.Open();
                    ackCommand.CommandType = CommandType.StoredProcedure;
                    ackCommand.Parameters.Add("@ValMacAddress", SqlDbType.NVarChar).Value = macAddress;
                    ackCommand.Parameters.Add("@ValSerial", SqlDbType.NVarChar).Value = serial;
                    ackCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The text is encoded as UTF-8, and the procedure receives the resulting bytes rather than
        /// the string.
        /// </summary>
        public static void SendComputerInfo(string p)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand ackCommand = new SqlCommand("InsertComputerInfo", dPOfficeConnection))
                {
                    dPOfficeConnection.Open();
                    ackCommand.CommandType = CommandType.StoredProcedure;
                    ackCommand.Parameters.Add("@ValByteInfo", SqlDbType.Image).Value = Encoding.UTF8.GetBytes(p);
                    ackCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sends the log bytes unchanged, together with the coordinator and hardware IDs. The
        /// hardware ID can be the one returned by GetComputerLicenseFromFieldComputer.
        /// </summary>
        public static void SendCyrerexLog(byte[] p, long coordinatorID, long hardwareID)
        {
            using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                using (SqlCommand ackCommand = new SqlCommand("InsertCyrerexLog", dPOfficeConnection))
                {
                    dPOfficeConnection.Open();
                    ackCommand.CommandType = CommandType.StoredProcedure;
                    ackCommand.Parameters.Add("@ValCoordinatorID", SqlDbType.BigInt).Value = coordinatorID;
                    ackCommand.Parameters.Add("@ValHardwareID", SqlDbType.BigInt).Value = hardwareID;
                    ackCommand.Parameters.Add("@Physicalfile", SqlDbType.Image).Value = p;
                    ackCommand.ExecuteNonQuery();
                }
            }
        }
    }
}
