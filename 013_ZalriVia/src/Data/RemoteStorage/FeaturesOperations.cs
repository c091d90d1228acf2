/*
 * Reads and writes feature announcements and their file attachments in the office database through
 * stored procedures. GetAllDealerFeaturesForUser builds the list with subject, uploader, time and
 * attachment count but no body; AddBodyToFeatures fills in the body afterwards on a connection the
 * caller has already opened. InsertFeatures stores a new entry, takes the generated ID from an
 * output parameter and then uploads each attachment file under that ID. GetAttachmentNames and
 * GetAttachmentData look up attachments by the entry's ID, so the entry must already carry the ID
 * the database assigned. Every method except AddBodyToFeatures opens and disposes its own
 * connection.
 */
using ZalriVia.Business.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace ZalriVia.Data.RemoteStorage
{
  public class FeaturesOperations
  {
    /// <summary>
    /// Returns an empty array when the procedure yields no rows, and one entry per row otherwise,
    /// in the order the procedure returns them.
    /// </summary>
    public static FeaturesClass[] GetAllDealerFeaturesForUser(UserClass userClass)
    {
      List<FeaturesClass> alFeaturesClass = new List<FeaturesClass>();
      using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
      {
        dPOfficeConnection.Open();

        // Only the procedure name differs between the two branches. Rows are mapped identically,
        // so a change to the column layout must be made in both loops.
        if (userClass.ID == 1) //Dev account, fetch all dealership
        {
          using (SqlCommand dealerFeaturesIDCommand = new SqlCommand("GetAllDealerFeatures", dPOfficeConnection))
          {
            dealerFeaturesIDCommand.CommandType = CommandType.StoredProcedure;
            dealerFeaturesIDCommand.Parameters.Add("@ValUserId", SqlDbType.BigInt).Value = userClass.ID;
            using (SqlDataReader dealerFeaturesIDReader = dealerFeaturesIDCommand.ExecuteReader())
            {
              while (dealerFeaturesIDReader.Read())
              {
                FeaturesClass features = new FeaturesClass(dealerFeaturesIDReader.GetInt64(0));
                features.Subject = dealerFeaturesIDReader.GetString(1);
                // The type is not read from the row, so every returned entry is marked
                // DeveloperUpdate.
                features.FeaturesType = TypeOfFeatures.DeveloperUpdate;
                features.UserIDUploadeder = dealerFeaturesIDReader.GetInt64(2);
                features.TimeMade = dealerFeaturesIDReader.GetDateTime(3);
                features.UsernameOfUploader = dealerFeaturesIDReader.GetString(4);
                // Column 5 is read as a 32-bit count of attachments, not as attachment data; the
                // names and bytes come from GetAttachmentNames and GetAttachmentData.
                features.Attachments = dealerFeaturesIDReader.GetInt32(5);

                alFeaturesClass.Add(features);
              }
            }
          }
        }
        else
        {
          using (SqlCommand dealerFeaturesIDUserCommand = new SqlCommand("GetAllDealerFeaturesForUser", dPOfficeConnection))
          {
            dealerFeaturesIDUserCommand.CommandType = CommandType.StoredProcedure;
            dealerFeaturesIDUserCommand.Parameters.Add("@ValUserId", SqlDbType.BigInt).Value = userClass.ID;
            using (SqlDataReader dealerFeaturesIDReader = dealerFeaturesIDUserCommand.ExecuteReader())
            {
              while (dealerFeaturesIDReader.Read())
              {
                FeaturesClass features = new FeaturesClass(dealerFeaturesIDReader.GetInt64(0));
                features.Subject = dealerFeaturesIDReader.GetString(1);
                features.FeaturesType = TypeOfFeatures.DeveloperUpdate;
                features.UserIDUploadeder = dealerFeaturesIDReader.GetInt64(2);
                features.TimeMade = dealerFeaturesIDReader.GetDateTime(3);
                features.UsernameOfUploader = dealerFeaturesIDReader.GetString(4);
                features.Attachments = dealerFeaturesIDReader.GetInt32(5);

                alFeaturesClass.Add(features);
              }
            }
          }
        }        
      }

      return alFeaturesClass.ToArray();
    }

    /// <summary>
    /// The connection must already be open, because this method neither opens nor closes it. The
    /// user ID is passed along with the entry ID, so what comes back can depend on the user as well
    /// as the entry.
    /// </summary>
    public static void AddBodyToFeatures(ref FeaturesClass features, UserClass userClass, SqlConnection dPOfficeConnection)
    {
      using (SqlCommand ackCommand = new SqlCommand("GetFeaturesBody", dPOfficeConnection))
      {
        ackCommand.CommandType = CommandType.StoredProcedure;
        ackCommand.Parameters.Add("@ValDealerFeaturesID", SqlDbType.BigInt).Value = features.ID;
        ackCommand.Parameters.Add("@ValDealerUserID", SqlDbType.BigInt).Value = userClass.ID;
        using (SqlDataReader reader = ackCommand.ExecuteReader())
        {
          // If several rows come back, the last body wins. If no row comes back, Body keeps
          // whatever value it had before.
          while (reader.Read())
          {
            features.Body = reader.GetString(0);
          }
        }
      }
    }

    /// <summary>
    /// Returns the new entry's ID, or 0 if the insert command throws before the ID is read. An
    /// empty attachmentPaths list stores the entry with no attachments.
    /// </summary>
    public static long InsertFeatures(FeaturesClass featuresClass, List<string> attachmentPaths, long userIDUploader)
    {
      long featuresID = 0;

      using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
      {
        dPOfficeConnection.Open();

        using (SqlCommand uploadDealerUpdate = new SqlCommand("InsertDealerFeatures", dPOfficeConnection))
        {
          uploadDealerUpdate.CommandType = CommandType.StoredProcedure;
          uploadDealerUpdate.Parameters.Add("@ValDealerFeaturesID", SqlDbType.BigInt);
          // The procedure writes the new ID into this output parameter, and it can only be read
          // after ExecuteNonQuery has run.
          uploadDealerUpdate.Parameters["@ValDealerFeaturesID"].Direction = ParameterDirection.Output;
          uploadDealerUpdate.Parameters.Add("@ValSubject", SqlDbType.NVarChar).Value = featuresClass.Subject;
          uploadDealerUpdate.Parameters.Add("@ValBody", SqlDbType.NVarChar).Value = featuresClass.Body;
          uploadDealerUpdate.Parameters.Add("@ValUserId", SqlDbType.BigInt).Value = userIDUploader;
          uploadDealerUpdate.ExecuteNonQuery();
          featuresID = (Int64)uploadDealerUpdate.Parameters["@ValDealerFeaturesID"].Value;
        }

        // A single command is reused for every file. The entry ID is set once, and only the name
        // and file contents change on each pass.
        using (SqlCommand uploadAttachments = new SqlCommand("InsertDealerFeaturesAttachments", dPOfficeConnection))
        {
          uploadAttachments.CommandType = CommandType.StoredProcedure;
          uploadAttachments.Parameters.Add("@ValDealerFeaturesID", SqlDbType.BigInt).Value = featuresID;
          uploadAttachments.Parameters.Add("@ValFileName", SqlDbType.NVarChar);
          uploadAttachments.Parameters.Add("@ValPhysicalFile", SqlDbType.VarBinary);
          for (int counter = 0; counter < attachmentPaths.Count; counter++)
          {
            // Only the file name part is stored. For example, "C:\docs\plan.pdf" is stored as
            // "plan.pdf", and the whole file is read into memory before it is sent.
            uploadAttachments.Parameters["@ValFileName"].Value = Path.GetFileName(attachmentPaths[counter]);
            uploadAttachments.Parameters["@ValPhysicalFile"].Value = File.ReadAllBytes(attachmentPaths[counter]);
            uploadAttachments.ExecuteNonQuery();
          }
        }
      }

      return featuresID;
    }

    /// <summary>
    /// Returns the names in the order the procedure yields them; an entry with no attachments gives
    /// an empty array. These names are the keys GetAttachmentData expects.
    /// </summary>
    public static string[] GetAttachmentNames(FeaturesClass featuresClass)
    {
      List<string> alTemp = new List<string>();

      using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
      {
        dPOfficeConnection.Open();

        using (SqlCommand getAttachmentNames = new SqlCommand("GetFeatureAttachmentNames", dPOfficeConnection))
        {
          getAttachmentNames.CommandType = CommandType.StoredProcedure;
          getAttachmentNames.Parameters.Add("@ValDealerFeaturesID", SqlDbType.BigInt).Value = featuresClass.ID;
          using (SqlDataReader reader = getAttachmentNames.ExecuteReader())
          {
            while (reader.Read())
            {
              alTemp.Add(reader.GetString(0));
            }
          }
        }
      }
      return alTemp.ToArray();
    }

    /// <summary>
    /// Finds one attachment by the entry's ID and its name. Returns an empty array if no row
    /// matches.
    /// </summary>
    public static byte[] GetAttachmentData(FeaturesClass features, string attachmentName)
    {
      List<byte> alTemp = new List<byte>();

      using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
      {
        dPOfficeConnection.Open();

        using (SqlCommand getAttachmentNames = new SqlCommand("GetFeatureAttachmentData", dPOfficeConnection))
        {
          getAttachmentNames.CommandType = CommandType.StoredProcedure;
          getAttachmentNames.Parameters.Add("@ValDealerFeaturesID", SqlDbType.BigInt).Value = features.ID;
          getAttachmentNames.Parameters.Add("@ValAttachmentName", SqlDbType.NVarChar).Value = attachmentName;
          using (SqlDataReader reader = getAttachmentNames.ExecuteReader())
          {
            while (reader.Read())
            {
              // Clearing the list on each row means only the last row's bytes are returned, rather
              // than the rows being joined together.
              alTemp.Clear();
              alTemp.AddRange((Byte[])reader.GetValue(0));
            }
          }
        }
      }

      return alTemp.ToArray();
    }
  }
}
