/*
 * Reads and writes messages in the office database, each operation being one or more stored
 * procedure calls. Most methods open their own connection from RemoteDatabaseStrings and close it
 * on return. The ones that take a SqlConnection run on it as given, so it must already be open,
 * and they leave it open for the caller. Sending to users or machines first inserts the message,
 * takes its new ID from an output parameter, then adds one link row per recipient. Bodies travel
 * as UTF-8 bytes in Image parameters and come back through ReadImageSQL, while the list queries
 * fill only header fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ClassDefinitions;
using RentaDex.TimeDP;
using ZalriViaIOMethods.ProgressbarHelper;


namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
    public class MessageOperations
    {
        /// <summary>
        /// Makes three calls on one connection, in order: fetch the user's messages, run
        /// UserHasReadMessages, then fetch the read message IDs. Because the read list is fetched
        /// after UserHasReadMessages, it includes whatever that call records. The Read flags are
        /// set only after the connection is closed.
        /// </summary>
        public static ClassDefinitions.MessageClass[] GetAllMessageForUser(UserClass userClass)
        {
            // List.Contains is a linear scan, so the marking loop below costs messages × read IDs
            // comparisons; for example, 200 messages against 500 read IDs is up to 100,000
            // comparisons.
            List<long> listOfReadMessageIDs = new List<long>();
            List<MessageClass> messageList = new List<MessageClass>();
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("GetAllMessageForUser", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns are read by position (0 ID, 1 subject, 2 type, 3 uploader
                            // ID, 4 time sent, 5 sender name), so the procedure's column order
                            // must match. A NULL in any of them makes the typed getter throw.
                            MessageClass messageClass = new MessageClass(reader.GetInt64(0));
                            messageClass.Subject = reader.GetString(1);
                            // The smallint is cast straight to the enum, and a value with no
                            // matching TypeOfMessage member still casts without error.
                            messageClass.MessageType = (TypeOfMessage)reader.GetInt16(2);
                            messageClass.UserIDUploadeder = reader.GetInt64(3);
                            messageClass.TimeSent = new DateTimeDP(reader.GetDateTime(4));
                            messageClass.UserNameOfSender = reader.GetString(5);
                            messageList.Add(messageClass);
                        }
                    }
                }

                using (SqlCommand cmd = new SqlCommand("UserHasReadMessages", officeConnection))
                {
                    //we first update a list of all new messages that the user have read. Read messages are no longer new. 
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;
                    cmd.ExecuteNonQuery();
                }

                //get list of read messages
                using (SqlCommand cmd = new SqlCommand("GetReadMessagesForUser", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            listOfReadMessageIDs.Add(reader.GetInt64(0));
                        }
                    }
                }
            }

            // Example: fetched IDs 5, 7 and 9 with a read list of {7} set Read on message 7 only;
            // messages 5 and 9 are left as constructed.
            for (int i = 0; i < messageList.Count; i++)
            {
                if (listOfReadMessageIDs.Contains(messageList[i].ID))
                {
                    messageList[i].Read = true;
                }
            }
            return messageList.ToArray();
        }

        /// <summary>
        /// Dispatches on MessageType, and only SystemGenerated has a case. A message of any other
        /// type leaves the switch without anything being stored or any exception.
        /// </summary>
        public static void StoreNewMessage(MessageClass messageClass)
        {
            switch (messageClass.MessageType)
            {
                case TypeOfMessage.SystemGenerated:
                    StoreSystemGeneratedMessageToAllUsers(messageClass);
                    break;
            }
        }
        /// <summary>
        /// A single procedure call stores the message with no recipient list or site ID passed,
        /// unlike the site, user and machine variants below.
        /// </summary>
        private static void StoreSystemGeneratedMessageToAllUsers(MessageClass messageClass)
        {
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();


                using (SqlCommand cmd = new SqlCommand("StoreSystemGeneratedMessageToAllUsers", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValSubject", SqlDbType.NVarChar).Value = messageClass.Subject;
                    // The body is sent as UTF-8 bytes in an Image parameter; a null Body makes
                    // Encoding.UTF8.GetBytes throw before the connection is used for the call.
                    cmd.Parameters.Add("@ValBodyUtf8", SqlDbType.Image).Value = Encoding.UTF8.GetBytes(messageClass.Body);
                    cmd.Parameters.Add("@ValTypeOfMessage", SqlDbType.SmallInt).Value = (short)messageClass.MessageType;
                    cmd.Parameters.Add("@ValUserIDOfUploader", SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Opens its own connection and returns the first column of the last row returned, or 0
        /// when no row comes back. The procedure name differs from the method name, and the column
        /// must be an int because GetInt32 does no widening or narrowing.
        /// </summary>
        public static int GetNumberOfNewMessagesForUsers(UserClass userClass)
        {
            int numberOfNewMessages = 0;
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("GetNumberOfMessagesForUser", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            numberOfNewMessages = reader.GetInt32(0);
                        }
                    }
                }
            }
            return numberOfNewMessages;
        }

        /// <summary>
        /// Same counting pattern as above, but filtered by machine as well and run on the caller's
        /// already open connection, which is left open afterwards.
        /// </summary>
        public static int GetNumberOfNewMessagesForUsersAndMachines(UserClass userClass, long machineID,
            SqlConnection dPOfficeConnection)
        {
            int numberOfNewMessages = 0;
            using (SqlCommand cmd = new SqlCommand("GetNumberOfNewMessagesForUsersAndMachines", dPOfficeConnection))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;
                cmd.Parameters.Add("@ValMachineID", SqlDbType.BigInt).Value = machineID;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        numberOfNewMessages = reader.GetInt32(0);
                    }
                }
            }
            return numberOfNewMessages;
        }

        /// <summary>
        /// Loads the body of a message whose ID is already set and writes it into that instance's
        /// Body. The caller's open connection is used and left open. If no row comes back, Body is
        /// left unchanged.
        /// </summary>
        public static void AddBodyToMessage(ref MessageClass messageSelected, ProgressWatcher progressWatcher,
            SqlConnection dpOfficeConnection)
        {
            using (SqlCommand cmd = new SqlCommand("GetMessageBodyFromID", dpOfficeConnection))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@ValMessageID", SqlDbType.BigInt).Value = messageSelected.ID;
                // SequentialAccess streams the row instead of buffering it, so columns must be
                // read in ascending order; only column 0 is read here, which keeps that order.
                using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    // The counter starts at 1 for the first row and goes up per row; it is passed
                    // to ReadImageSQL together with the progress watcher.
                    int readCounter = 0;
                    while (reader.Read())
                    {
                        readCounter++;
                        byte[] textAsBytes =
                            ZalriViaIOMethods.SQLHelperMethods.ReadImageSQL(reader, 0, progressWatcher, readCounter);
                        // Each row overwrites Body, so with several rows the last one wins. An
                        // empty byte array yields an empty string, and invalid UTF-8 sequences
                        // decode to replacement characters.
                        messageSelected.Body = Encoding.UTF8.GetString(textAsBytes, 0, textAsBytes.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Stores one message addressed to a site in a single call, with the same four message
        /// parameters as the other store methods plus the site's ID.
        /// </summary>
        public static void StoreNewMessageToSite(MessageClass messageClass, SiteClass siteClass)
        {
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("StoreNewMessageToSite", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValSubject", SqlDbType.NVarChar).Value = messageClass.Subject;
                    cmd.Parameters.Add("@ValBodyUtf8", SqlDbType.Image).Value = Encoding.UTF8.GetBytes(messageClass.Body);
                    cmd.Parameters.Add("@ValTypeOfMessage", SqlDbType.SmallInt).Value = (short)messageClass.MessageType;
                    cmd.Parameters.Add("@ValUserIDOfUploader", SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;
                    cmd.Parameters.Add("@ValSiteID", SqlDbType.BigInt).Value = siteClass.ID;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Two steps on one connection: insert the message and read back its new ID, then link that
        /// ID to each user. No transaction is opened, so each call commits on its own, and an
        /// exception partway through leaves the message and the links made so far in place.
        /// </summary>
        public static void StoreNewMessageToUsers(MessageClass messageClass, UserClass[] usersToSendTo)
        {
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                Int64 messageID = 0;
                using (SqlCommand cmd = new SqlCommand("StoreNewMessageToUser", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValSubject", SqlDbType.NVarChar).Value = messageClass.Subject;
                    cmd.Parameters.Add("@ValBodyUtf8", SqlDbType.Image).Value = Encoding.UTF8.GetBytes(messageClass.Body);
                    cmd.Parameters.Add("@ValTypeOfMessage", SqlDbType.SmallInt).Value = (short)messageClass.MessageType;
                    cmd.Parameters.Add("@ValUserIDOfUploader", SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;
                    // Declared as Output, so the procedure fills this with the new message's ID
                    // and it is read back after ExecuteNonQuery.
                    cmd.Parameters.Add("@ValMessageID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    // Convert.ToInt64 throws InvalidCastException if the procedure leaves the
                    // output parameter NULL, and in that case no links are attempted.
                    messageID = Convert.ToInt64(cmd.Parameters["@ValMessageID"].Value);
                }

                //store message sent to users in messagesToUser table
                using (SqlCommand cmd = new SqlCommand("InsertIntoMessagesToUser", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValMessageID", SqlDbType.BigInt).Value = messageID;
                    // The parameter is added once with a placeholder 0 and its value is replaced
                    // for each user, so one command is reused. For example, users 3 and 8 give two
                    // calls, (messageID, 3) and (messageID, 8).
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = 0;
                    // An empty array still leaves the message stored but with no link rows; a user
                    // listed twice is sent twice.
                    for (int i = 0; i < usersToSendTo.Length; i++)
                    {
                        cmd.Parameters["@ValUserID"].Value = usersToSendTo[i].ID;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// Opens its own connection and records one message ID and user ID pair per call.
        /// </summary>
        public static void InsertReadMessage(Int64 messageID, Int64 userID)
        {
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("InsertReadMessage", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValMessageID", SqlDbType.BigInt).Value = messageID;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userID;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same two-step pattern as StoreNewMessageToUsers, but it uses the StoreNewMessage
        /// procedure for the first step and links the new ID to raw machine IDs instead of users.
        /// </summary>
        public static void StoreNewMessageToMachines(MessageClass messageClass, long[] machinesToSendTo)
        {
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                Int64 messageID = 0;
                using (SqlCommand cmd = new SqlCommand("StoreNewMessage", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValSubject", SqlDbType.NVarChar).Value = messageClass.Subject;
                    cmd.Parameters.Add("@ValBodyUtf8", SqlDbType.Image).Value = Encoding.UTF8.GetBytes(messageClass.Body);
                    cmd.Parameters.Add("@ValTypeOfMessage", SqlDbType.SmallInt).Value = (short)messageClass.MessageType;
                    cmd.Parameters.Add("@ValUserIDOfUploader", SqlDbType.BigInt).Value = messageClass.UserIDUploadeder;
                    cmd.Parameters.Add("@ValMessageID", SqlDbType.BigInt).Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    messageID = Convert.ToInt64(cmd.Parameters["@ValMessageID"].Value);
                }

                //store message sent to machine in messagesToMachinesTable
                using (SqlCommand cmd = new SqlCommand("InsertIntoMessagesToMachines", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValMessageID", SqlDbType.BigInt).Value = messageID;
                    // Placeholder 0, replaced per machine ID in the loop; an empty array stores
                    // the message with no machine links.
                    cmd.Parameters.Add("@ValMachineID", SqlDbType.BigInt).Value = 0;
                    for (int i = 0; i < machinesToSendTo.Length; i++)
                    {
                        cmd.Parameters["@ValMachineID"].Value = machinesToSendTo[i];
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Fills only ID and Subject from columns 0 and 1; Body and the other fields stay as the
        /// one-argument constructor leaves them, and GetMessageFromID or AddBodyToMessage can
        /// supply the rest.
        /// </summary>
        public static MessageClass[] GetMessageSubjectsForUser(UserClass userClass)
        {
            List<MessageClass> newMessageList = new List<MessageClass>();
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("GetMessageSubjectsForUser", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            MessageClass messageClass = new MessageClass(reader.GetInt64(0));
                            messageClass.Subject = reader.GetString(1);
                            newMessageList.Add(messageClass);
                        }
                    }
                }
            }
            return newMessageList.ToArray();
        }
        /// <summary>
        /// Same as GetMessageSubjectsForUser, with the machine ID as a second filter; this method
        /// opens its own connection.
        /// </summary>
        public static MessageClass[] GetMessageSubjectsForUserAndMachines(UserClass userClass, long machineID)
        {
            List<MessageClass> newMessageList = new List<MessageClass>();
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("GetMessageSubjectsForUserAndMachines", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;
                    cmd.Parameters.Add("@VALMachineID", SqlDbType.BigInt).Value = machineID;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            MessageClass messageClass = new MessageClass(reader.GetInt64(0));
                            messageClass.Subject = reader.GetString(1);
                            newMessageList.Add(messageClass);
                        }
                    }
                }
            }
            return newMessageList.ToArray();
        }

        /// <summary>
        /// Starts from a parameterless MessageClass, so when no row matches, that empty instance is
        /// returned and null never is. When a row is found, every field, including the body, is
        /// filled from columns 0 to 6.
        /// </summary>
        public static ClassDefinitions.MessageClass GetMessageFromID(long messageID)
        {
            MessageClass messageClass = new MessageClass();
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("GetMessageFromID", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValID", SqlDbType.BigInt).Value = messageID;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            messageClass = new MessageClass(reader.GetInt64(0));
                            messageClass.Subject = reader.GetString(1);
                            // Without SequentialAccess the whole row is buffered, so columns 3 to
                            // 6 can still be read after the image in column 2. A fresh
                            // ProgressWatcher and a counter of 1 are passed because this single
                            // fetch has none from a caller.
                            byte[] textAsBytes =
                                ZalriViaIOMethods.SQLHelperMethods.ReadImageSQL(reader, 2, new ProgressWatcher(), 1);
                            messageClass.Body = Encoding.UTF8.GetString(textAsBytes, 0, textAsBytes.Length);
                            messageClass.MessageType = (TypeOfMessage)reader.GetInt16(3);
                            messageClass.UserIDUploadeder = reader.GetInt64(4);
                            messageClass.TimeSent = new DateTimeDP(reader.GetDateTime(5));
                            // The uploader's name goes into NameOfUploader here, whereas the list
                            // queries put column 5 into UserNameOfSender.
                            messageClass.NameOfUploader = reader.GetString(6);
                        }
                    }
                }
            }
            return messageClass;
        }

        /// <summary>
        /// Uses the same six-column layout as GetAllMessageForUser but neither calls
        /// UserHasReadMessages nor sets Read.
        /// </summary>
        public static ClassDefinitions.MessageClass[] GetNewMessagesForUser(UserClass userClass)
        {
            List<MessageClass> newMessageList = new List<MessageClass>();
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                officeConnection.Open();

                using (SqlCommand cmd = new SqlCommand("GetNewMessagesForUser", officeConnection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            MessageClass messageClass = new MessageClass(reader.GetInt64(0));
                            messageClass.Subject = reader.GetString(1);
                            messageClass.MessageType = (TypeOfMessage)reader.GetInt16(2);
                            messageClass.UserIDUploadeder = reader.GetInt64(3);
                            messageClass.TimeSent = new DateTimeDP(reader.GetDateTime(4));
                            messageClass.UserNameOfSender = reader.GetString(5);
                            newMessageList.Add(messageClass);
                        }
                    }
                }
            }
            return newMessageList.ToArray();
        }
        /// <summary>
        /// The caller's connection is used and left open. The column layout matches
        /// GetNewMessagesForUser, with rows also filtered by machine ID.
        /// </summary>
        public static ClassDefinitions.MessageClass[] GetNewMessagesForUserAndMachines(UserClass userClass, long machineID, SqlConnection dPOfficeConnection)
        {
            List<MessageClass> newMessageList = new List<MessageClass>();
            using (SqlCommand cmd = new SqlCommand("GetNewMessagesForUserAndMachines", dPOfficeConnection))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;
                cmd.Parameters.Add("@ValMachineID", SqlDbType.BigInt).Value = machineID;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        MessageClass messageClass = new MessageClass(reader.GetInt64(0));
                        messageClass.Subject = reader.GetString(1);
                        messageClass.MessageType = (TypeOfMessage)reader.GetInt16(2);
                        messageClass.UserIDUploadeder = reader.GetInt64(3);
                        messageClass.TimeSent = new DateTimeDP(reader.GetDateTime(4));
                        messageClass.UserNameOfSender = reader.GetString(5);
                        newMessageList.Add(messageClass);
                    }
                }
            }
            return newMessageList.ToArray();
        }

        /// <summary>
        /// Makes the same call that GetAllMessageForUser makes between its two reads. The
        /// connection-based getters do not make it themselves, so the caller decides when it runs.
        /// </summary>
        public static void UserHasReadMessages(UserClass userClass, SqlConnection dPOfficeConnection)
        {
            using (SqlCommand cmd = new SqlCommand("UserHasReadMessages", dPOfficeConnection))
            {
                //we first update a list of all new messages that the user have read. Read messages are no longer new. 
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@ValUserID", SqlDbType.BigInt).Value = userClass.ID;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
