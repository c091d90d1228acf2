/*
 * Reads and writes user messages in the office database through stored procedures, one SqlCommand
 * per procedure, reading result columns by position, so each index must match the order the
 * procedure returns. Most methods open and dispose their own connection built from
 * RemoteDatabaseStrings; those that take a SqlConnection argument run on the caller's connection,
 * which must already be open and is left open for further calls. Message bodies travel as UTF-8
 * bytes in Image parameters and come back through SQLHelperMethods.ReadImageSQL. Sending to users
 * or machines is two steps: one procedure stores the message and returns its ID in an output
 * parameter, then a second procedure runs once per recipient with that ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;

namespace ZalriVia.Data.RemoteStorage
{
    /// <summary>
    /// Static methods only, with no fields, so nothing is shared between calls apart from the
    /// connection string each method reads.
    /// </summary>
    public class MessageOperations
    {
        /// <summary>
        /// Returns the user's message headers without bodies, with Read set from a separate list of
        /// read IDs, all on one connection. The header list is read first, then UserHasReadMessages
        /// runs, then the read IDs are fetched, so the headers returned are the ones gathered
        /// before that procedure ran.
        /// </summary>
        public static MessageClass[] GetAllMessageForUser(UserClass userClass)
        {
            // IDs returned by GetReadMessagesForUser; filled in the third step and used only for
            // the lookups at the end.
            List<long> readMessages = new List<long>();
            List<MessageClass> messageToAdd = new List<MessageClass>();

            //this procedure first gathers a list of read messages
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetAllMessageForUser", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    // Columns 0 to 5 are ID, subject, type as smallint, uploader ID, time sent and
                    // sender name. GetString and GetDateTime throw on a database NULL, so these
                    // columns must hold values.
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            MessageClass mTA = new MessageClass(dposqlr.GetInt64(0));
                            mTA.Subject = dposqlr.GetString(1);
                            // The smallint is cast straight to the enum, so a stored number with
                            // no matching TypeOfMessage member still converts without an error.
                            mTA.MessageType = (TypeOfMessage)dposqlr.GetInt16(2);
                            mTA.UserIDUploadeder = dposqlr.GetInt64(3);
                            mTA.TimeSent = dposqlr.GetDateTime(4);
                            mTA.UserNameOfSender = dposqlr.GetString(5);
                            messageToAdd.Add(mTA);
                        }
                    }
                }

                //now update the user that these are the messages the user is going to have

                using (SqlCommand com = new SqlCommand("UserHasReadMessages", dposqlc))
                {
                    com.CommandType = System.Data.CommandType.StoredProcedure;
                    com.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    // This runs only after the first reader has been disposed; without multiple
                    // active result sets in the connection string, a SqlConnection rejects a
                    // second command while a reader is still open, so the order of these using
                    // blocks must stay.
                    com.ExecuteNonQuery();
                }


                //this procedure gets all the messages for this user that are read

                using (SqlCommand dposqlcom = new SqlCommand("GetReadMessagesForUser", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            readMessages.Add(dposqlr.GetInt64(0));
                        }
                    }
                }
            }

            //check if the messages are read and update
            for (int i = 0; i < messageToAdd.Count; i++)
            {
                // List.Contains scans the whole list, so this loop costs headers times read IDs.
                // Example: headers 5, 7 and 9 with read IDs 7 and 12 set Read only on message 7; 5
                // and 9 keep whatever MessageClass gave them, and 12 is ignored because no header
                // has that ID.
                if (readMessages.Contains(messageToAdd[i].ID))
                {
                    messageToAdd[i].Read = true;
                }
            }

            // An empty array, not null, when the user has no messages.
            return messageToAdd.ToArray();
        }

        /// <summary>
        /// Only SystemGenerated messages are stored here; any other MessageType returns without
        /// touching the database. Sends to users, sites or machines go through their own Store
        /// methods.
        /// </summary>
        public static void StoreNewMessage(MessageClass messageClass)
        {
            if (messageClass.MessageType == TypeOfMessage.SystemGenerated)
            {
                StoreSystemGeneratedMessageToAllUsers(messageClass);
            }


        }
        
        /// <summary>
        /// Stores one message for all users in a single procedure call; no message ID is read back,
        /// unlike StoreNewMessageToUsers and StoreNewMessageToMachines.
        /// </summary>
        private static void StoreSystemGeneratedMessageToAllUsers(MessageClass messageClass)
        {
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();
             
                using (SqlCommand dposqlcom = new SqlCommand("StoreSystemGeneratedMessageToAllUsers", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValSubject", System.Data.SqlDbType.NVarChar).Value = messageClass.Subject;
                    // The body is sent as UTF-8 bytes, so "Hi" becomes two bytes; the read methods
                    // decode with UTF-8 again, so both sides must keep the same encoding.
                    // Encoding.GetBytes throws ArgumentNullException when Body is null.
                    dposqlcom.Parameters.Add("@ValBodyUtf8", System.Data.SqlDbType.Image).Value = System.Text.Encoding.UTF8.GetBytes(messageClass.Body);
                    // Convert.ToInt16 takes the enum's numeric value; it fits the smallint
                    // parameter only while every TypeOfMessage value stays within Int16 range, and
                    // is read back with GetInt16.
                    dposqlcom.Parameters.Add("@ValTypeOfMessage", System.Data.SqlDbType.SmallInt).Value =Convert.ToInt16(messageClass.MessageType);
                    dposqlcom.Parameters.Add("@ValUserIDOfUploader", System.Data.SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;

                    dposqlcom.ExecuteNonQuery();
                }

            }
        }

        /// <summary>
        /// Opens its own connection and returns the int in column 0; GetInt32 does not convert, so
        /// the procedure must return an int column and not a bigint or smallint.
        /// </summary>
        public static int GetNumberOfNewMessagesForUsers(UserClass userClass)
        {
            int toReturn = 0;
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetNumberOfMessagesForUser", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        // If several rows come back the last one wins; with no rows the result
                        // stays 0.
                        while (dposqlr.Read())
                        {
                            toReturn = dposqlr.GetInt32(0);
                        }
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Same counting pattern as GetNumberOfNewMessagesForUsers, also filtered by machine, but
        /// on the caller's connection, which must be open and is not closed here.
        /// </summary>
        public static int GetNumberOfNewMessagesForUsersAndMachines(UserClass userClass, long machineID, SqlConnection dPOfficeConnection)
        {
            int toReturn = 0;            

            using (SqlCommand dposqlcom = new SqlCommand("GetNumberOfNewMessagesForUsersAndMachines", dPOfficeConnection))
            {
                dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                dposqlcom.Parameters.Add("@ValMachineID", System.Data.SqlDbType.BigInt).Value = machineID;
                using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                {
                    while (dposqlr.Read())
                    {
                        toReturn = dposqlr.GetInt32(0);
                    }
                }
            }            
            return toReturn;
        }

        /// <summary>
        /// Fills Body on the caller's message in place, on the caller's open connection; of the
        /// message, only ID is read and only Body is written.
        /// </summary>
        public static void AddBodyToMessage(ref MessageClass messageSelected, ProgressWatcher progressWatcher, SqlConnection dpOfficeConnection)
        {
            using (SqlCommand dposqlcom = new SqlCommand("GetMessageBodyFromID", dpOfficeConnection))
            {
                dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                dposqlcom.Parameters.Add("@ValMessageID", System.Data.SqlDbType.BigInt).Value = messageSelected.ID;
                // SequentialAccess lets the provider stream the row instead of buffering it whole;
                // columns must then be read in increasing order, which holds since only column 0
                // is read.
                using (SqlDataReader dposqlr = dposqlcom.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                {
                    int progressPercent = 0;
                    while (dposqlr.Read())
                    {
                        // Counts rows and hands the count to ReadImageSQL with the watcher, so a
                        // single row passes 1. Further rows would each overwrite Body, leaving the
                        // last.
                        progressPercent++;
                        byte[] newsDataOut = SQLHelperMethods.ReadImageSQL(dposqlr, 0, progressWatcher, progressPercent);
                        messageSelected.Body = System.Text.Encoding.UTF8.GetString(newsDataOut, 0, newsDataOut.Length);

                    }
                }
            }            
        }

        /// <summary>
        /// Stores one message for a site in a single call, with the same four message parameters as
        /// the other Store methods plus the site's ID.
        /// </summary>
        public static void StoreNewMessageToSite(MessageClass messageClass, SiteClass siteClass)
        {
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();
                using (SqlCommand dposqlcom = new SqlCommand("StoreNewMessageToSite", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValSubject", System.Data.SqlDbType.NVarChar).Value = messageClass.Subject;
                    dposqlcom.Parameters.Add("@ValBodyUtf8", System.Data.SqlDbType.Image).Value = System.Text.Encoding.UTF8.GetBytes(messageClass.Body);
                    dposqlcom.Parameters.Add("@ValTypeOfMessage", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(messageClass.MessageType);
                    dposqlcom.Parameters.Add("@ValUserIDOfUploader", System.Data.SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;
                    dposqlcom.Parameters.Add("@ValSiteID", System.Data.SqlDbType.BigInt).Value = siteClass.ID;
                    dposqlcom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Stores the message once and then links it to each user in turn, both steps on one
        /// connection.
        /// </summary>
        public static void StoreNewMessageToUsers(MessageClass messageClass, UserClass[] usersToSendTo)
        {
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();


                long messageID = 0;
                using (SqlCommand dposqlcom = new SqlCommand("StoreNewMessageToUser", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValSubject", System.Data.SqlDbType.NVarChar).Value = messageClass.Subject;
                    dposqlcom.Parameters.Add("@ValBodyUtf8", System.Data.SqlDbType.Image).Value = System.Text.Encoding.UTF8.GetBytes(messageClass.Body);
                    dposqlcom.Parameters.Add("@ValTypeOfMessage", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(messageClass.MessageType);
                    dposqlcom.Parameters.Add("@ValUserIDOfUploader", System.Data.SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;
                    // Output parameter: the procedure writes the new message's ID here, and it can
                    // be read only after ExecuteNonQuery returns.
                    dposqlcom.Parameters.Add("@ValMessageID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                    dposqlcom.ExecuteNonQuery();
                 
                    // Convert.ToInt64 turns the returned object into a long; every link row
                    // written below uses this ID.
                    messageID = Convert.ToInt64(dposqlcom.Parameters["@ValMessageID"].Value);
                }

                using (SqlCommand dposqlcom = new SqlCommand("InsertIntoMessagesToUser", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValMessageID", System.Data.SqlDbType.BigInt).Value = messageID;
                    // The 0 only creates the parameter with its type; the loop overwrites it
                    // before every execution, so one command is built once and reused.
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = 0;

                    // One procedure call per recipient. An empty array stores the message with no
                    // links, and duplicate users give repeated calls. Each call completes on its
                    // own, so an exception part way through leaves the message and the links
                    // already written.
                    for (int i = 0; i < usersToSendTo.Length; i++)
                    {
                        dposqlcom.Parameters["@ValUserID"].Value = usersToSendTo[i].ID;
                        dposqlcom.ExecuteNonQuery();
                    }
                    
                }               
            }

        }

        /// <summary>
        /// Passes the message and user IDs to the InsertReadMessage procedure on a connection of
        /// its own.
        /// </summary>
        public static void InsertReadMessage(long messageID, long userID)
        {
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();
                using (SqlCommand dposqlcom = new SqlCommand("InsertReadMessage", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValMessageID", System.Data.SqlDbType.BigInt).Value = messageID;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userID;
                    dposqlcom.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same two-step send as StoreNewMessageToUsers, but the message is stored by the
        /// StoreNewMessage procedure and linked to plain machine IDs instead of user objects.
        /// </summary>
        public static void StoreNewMessageToMachines(MessageClass messageClass, long[] machinesToSendTo)
        {
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();


                long messageID = 0;
                using (SqlCommand dposqlcom = new SqlCommand("StoreNewMessage", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValSubject", System.Data.SqlDbType.NVarChar).Value = messageClass.Subject;
                    dposqlcom.Parameters.Add("@ValBodyUtf8", System.Data.SqlDbType.Image).Value = System.Text.Encoding.UTF8.GetBytes(messageClass.Body);
                    dposqlcom.Parameters.Add("@ValTypeOfMessage", System.Data.SqlDbType.SmallInt).Value = Convert.ToInt16(messageClass.MessageType);
                    dposqlcom.Parameters.Add("@ValUserIDOfUploader", System.Data.SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;
                    dposqlcom.Parameters.Add("@ValMessageID", System.Data.SqlDbType.BigInt).Direction = System.Data.ParameterDirection.Output;
                    dposqlcom.ExecuteNonQuery();

                    // The ID written by the procedure; each machine link below depends on it.
                    messageID = Convert.ToInt64(dposqlcom.Parameters["@ValMessageID"].Value);
                }

                using (SqlCommand dposqlcom = new SqlCommand("InsertIntoMessagesToMachines", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValMessageID", System.Data.SqlDbType.BigInt).Value = messageID;
                    dposqlcom.Parameters.Add("@ValMachineID", System.Data.SqlDbType.BigInt).Value = 0;


                    // One insert per machine ID; an empty array leaves the stored message with no
                    // machine rows.
                    for (int i = 0; i < machinesToSendTo.Length; i++)
                    {
                        dposqlcom.Parameters["@ValMachineID"].Value = machinesToSendTo[i];
                        dposqlcom.ExecuteNonQuery();
                    }

                }
            }

        }

        /// <summary>
        /// Lighter list: only ID and subject are read, so type, sender, time, body and Read keep
        /// MessageClass's defaults.
        /// </summary>
        public static MessageClass[] GetMessageSubjectsForUser(UserClass userClass)
        {
            List<MessageClass> toReturn = new List<MessageClass>();

            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetMessageSubjectsForUser", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            MessageClass mTA = new MessageClass(dposqlr.GetInt64(0));
                            mTA.Subject = dposqlr.GetString(1);
                            toReturn.Add(mTA);
                        }
                    }
                }
            }

            return toReturn.ToArray();
        }

        /// <summary>
        /// Same as GetMessageSubjectsForUser, with the machine ID also passed to the procedure.
        /// </summary>
        public static MessageClass[] GetMessageSubjectsForUserAndMachines(UserClass userClass, long machineID)
        {
            List<MessageClass> toReturn = new List<MessageClass>();


            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetMessageSubjectsForUserAndMachines", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    dposqlcom.Parameters.Add("@VALMachineID", System.Data.SqlDbType.BigInt).Value = machineID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            MessageClass mTA = new MessageClass(dposqlr.GetInt64(0));
                            mTA.Subject = dposqlr.GetString(1);
                            toReturn.Add(mTA);
                        }
                    }
                }

            }

            return toReturn.ToArray();
        }

        /// <summary>
        /// Loads one full message including its body. If the procedure returns no row, the
        /// MessageClass created first is returned as it is; if it returns several, the last row
        /// wins.
        /// </summary>
        public static MessageClass GetMessageFromID(long messageID)
        {
            MessageClass toReturn = new MessageClass();
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();
                using (SqlCommand dposqlcom = new SqlCommand("GetMessageFromID", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValID", System.Data.SqlDbType.BigInt).Value = messageID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            toReturn = new MessageClass(dposqlr.GetInt64(0));
                            toReturn.Subject = dposqlr.GetString(1);
                            //read message body
                            ProgressWatcher prog = new ProgressWatcher();
                            byte[] byteBody = SQLHelperMethods.ReadImageSQL(dposqlr, 2, prog, 1);
                            // The bytes are decoded as UTF-8, matching how the Store methods
                            // encode the body.
                            toReturn.Body = System.Text.Encoding.UTF8.GetString(byteBody, 0, byteBody.Length);
                            toReturn.MessageType = (TypeOfMessage)dposqlr.GetInt16(3);
                            toReturn.UserIDUploadeder = dposqlr.GetInt64(4);
                            toReturn.TimeSent = dposqlr.GetDateTime(5);
                            // Sets NameOfUploader, whereas the list methods set UserNameOfSender,
                            // so callers of this method read the sender's name from a different
                            // property.
                            toReturn.NameOfUploader = dposqlr.GetString(6);
                        }
                    }
                }
            }
            return toReturn;
        }


        /// <summary>
        /// Same columns and mapping as the first query of GetAllMessageForUser, but with no
        /// read-state pass, so Read is never set here.
        /// </summary>
        public static MessageClass[] GetNewMessagesForUser(UserClass userClass)
        {
            List<MessageClass> toReturn = new List<MessageClass>();

            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetNewMessagesForUser", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            MessageClass mTA = new MessageClass(dposqlr.GetInt64(0));
                            mTA.Subject = dposqlr.GetString(1);
                            mTA.MessageType = (TypeOfMessage)dposqlr.GetInt16(2);
                            mTA.UserIDUploadeder = dposqlr.GetInt64(3);
                            mTA.TimeSent = dposqlr.GetDateTime(4);
                            mTA.UserNameOfSender = dposqlr.GetString(5);
                            toReturn.Add(mTA);
                        }
                    }
                }
            }

            return toReturn.ToArray();
        }
       
        /// <summary>
        /// Machine-aware form of GetNewMessagesForUser, run on the caller's open connection, which
        /// is left open.
        /// </summary>
        public static MessageClass[] GetNewMessagesForUserAndMachines(UserClass userClass, long machineID, SqlConnection dPOfficeConnection)
        {
            List<MessageClass> toReturn = new List<MessageClass>();


            using (SqlCommand dposqlcom = new SqlCommand("GetNewMessagesForUserAndMachines", dPOfficeConnection))
            {
                dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                dposqlcom.Parameters.Add("@ValMachineID", System.Data.SqlDbType.BigInt).Value = machineID;
                using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                {
                    while (dposqlr.Read())
                    {
                        MessageClass mTA = new MessageClass(dposqlr.GetInt64(0));
                        mTA.Subject = dposqlr.GetString(1);
                        mTA.MessageType = (TypeOfMessage)dposqlr.GetInt16(2);
                        mTA.UserIDUploadeder = dposqlr.GetInt64(3);
                        mTA.TimeSent = dposqlr.GetDateTime(4);
                        mTA.UserNameOfSender = dposqlr.GetString(5);
                        toReturn.Add(mTA);
                    }
                }
            }            

            return toReturn.ToArray();
        }

       //difference is do not close the connection for this one

        public static void UserHasReadMessages(UserClass userClass, SqlConnection dPOfficeConnection)
        {
            // Runs the same procedure as the second step of GetAllMessageForUser, but on the
            // caller's connection, so it can share one connection with other calls.
            using (SqlCommand dposqlcom = new SqlCommand("UserHasReadMessages", dPOfficeConnection))
            {
                dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                dposqlcom.ExecuteNonQuery();
            }
            
        }
    }
}
