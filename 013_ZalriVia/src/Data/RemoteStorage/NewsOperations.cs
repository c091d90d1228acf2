/*
 * Reads and writes dealer news and its file attachments in the office database through stored
 * procedures, reading result columns by position. Most methods open and dispose a connection of
 * their own; AddBodyToNews uses the caller's connection instead, which must be open and stays
 * open. Storing news is two steps on one connection: InsertDealerNews returns the new ID in an
 * output parameter, and that ID is then used for one attachment insert per file. Headers, body and
 * attachment bytes are fetched by separate calls, each with its own round trip.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;

namespace ZalriVia.Data.RemoteStorage
{
    public class NewsOperations
    {
        /// <summary>
        /// Returns headers only; the body is loaded later with AddBodyToNews and attachment bytes
        /// by name with GetAttachmentData.
        /// </summary>
        public static NewsClass[] GetAllDealerNewsForUser(UserClass userClass)
        {
            List<NewsClass> newsToAdd = new List<NewsClass>();
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetAllDealerNews", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserId", System.Data.SqlDbType.BigInt).Value = userClass.ID;

                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            NewsClass ncTA = new NewsClass(dposqlr.GetInt64(0));
                            ncTA.Subject = dposqlr.GetString(1);
                            // NewsType is set to DealerNews for every row, not read from a column.
                            ncTA.NewsType = TypeOfNews.DealerNews;
                            ncTA.UserIDUploadeder = dposqlr.GetInt64(2);
                            ncTA.TimeMade = dposqlr.GetDateTime(3);
                            ncTA.UsernameOfUploader = dposqlr.GetString(4);
                            ncTA.Attachments = dposqlr.GetInt32(5);
                            // Any positive value counts as read: 0 gives false, while 1 or 3 give
                            // true.
                            ncTA.Read = (dposqlr.GetInt32(6) > 0) ? true : false;
                            newsToAdd.Add(ncTA);
                        }
                    }
                }

            }

            return newsToAdd.ToArray();
        }


        /// <summary>
        /// Sets Body from column 0 on the caller's open connection; with no row Body is left
        /// unchanged, and with several rows the last wins. Both the news ID and the user ID go to
        /// the procedure.
        /// </summary>
        public static void AddBodyToNews(ref NewsClass news, UserClass userClass, SqlConnection dPOfficeConnection)
        {
            using (SqlCommand dposqlcom = new SqlCommand("GetNewsBody", dPOfficeConnection))
            {
                dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                dposqlcom.Parameters.Add("@ValDealerNewsID", System.Data.SqlDbType.BigInt).Value = news.ID;
                dposqlcom.Parameters.Add("@ValDealerUserID", System.Data.SqlDbType.BigInt).Value = userClass.ID;
                using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                {
                    while (dposqlr.Read())
                    {
                        news.Body = dposqlr.GetString(0);
                    }
                }
            }

        }

        /// <summary>
        /// Stores the news text, then each attachment, on one connection. The uploader ID comes
        /// from the argument, not from newsClass.
        /// </summary>
        public static void InsertNews(NewsClass newsClass, List<string> attachmentPaths, long userIDUploader)
        {
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                long dealerNewsID = 0;

                using (SqlCommand dposqlcom = new SqlCommand("InsertDealerNews", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValDealerNewsID", System.Data.SqlDbType.BigInt);
                    dposqlcom.Parameters["@ValDealerNewsID"].Direction = System.Data.ParameterDirection.Output;
                   
                    dposqlcom.Parameters.Add("@ValSubject", System.Data.SqlDbType.NVarChar).Value = newsClass.Subject;
                    dposqlcom.Parameters.Add("@ValBody", System.Data.SqlDbType.NVarChar).Value = newsClass.Body;
                    dposqlcom.Parameters.Add("@ValUserId", System.Data.SqlDbType.BigInt).Value = userIDUploader;
                    dposqlcom.ExecuteNonQuery();
                    // The value is unboxed straight to long, so the procedure must set this output
                    // to a bigint; a DBNull here throws InvalidCastException.
                    dealerNewsID = (long)dposqlcom.Parameters["@ValDealerNewsID"].Value;
                }

                using (SqlCommand dposqlcom = new SqlCommand("InsertDealerNewsAttachments", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValDealerNewsID", System.Data.SqlDbType.BigInt).Value = dealerNewsID;
                    // Name and file parameters are created empty here and filled for each
                    // attachment in the loop, so one command serves every file.
                    dposqlcom.Parameters.Add("@ValFileName", System.Data.SqlDbType.NVarChar);
                    dposqlcom.Parameters.Add("@ValPhysicalFile", System.Data.SqlDbType.VarBinary);

                    // Each path is read whole into memory and only its file name is stored, so a
                    // path ending in reports\q1.pdf is saved as q1.pdf. A missing file throws
                    // after the news row and earlier attachments are already written; an empty
                    // list stores news with no attachments.
                    for (int i = 0; i < attachmentPaths.Count; i++)
                    {
                        dposqlcom.Parameters["@ValFileName"].Value = Path.GetFileName(attachmentPaths[i]);
                        dposqlcom.Parameters["@ValPhysicalFile"].Value = File.ReadAllBytes(attachmentPaths[i]);
                        dposqlcom.ExecuteNonQuery();
                    }
                }
            }


        }

        /// <summary>
        /// Returns the names that GetAttachmentData takes as its key together with the news ID;
        /// empty when the news has no attachments.
        /// </summary>
        public static string[] GetAttachmentNames(NewsClass newsClass)
        {
            List<string> toReturn = new List<string>();
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {

                dposqlc.Open();
                using (SqlCommand dposqlcom = new SqlCommand("GetAttachmentNames", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValDealerNewsID", System.Data.SqlDbType.BigInt).Value = newsClass.ID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            toReturn.Add(dposqlr.GetString(0));
                        }
                    }
                }
            }
            return toReturn.ToArray();
        }     

        public static byte[] GetAttachmentData(NewsClass news, string attachmentName)
        {
            List<byte> toReturn = new List<byte>();
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {

                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetAttachmentData", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValDealerNewsID", System.Data.SqlDbType.BigInt).Value = news.ID;
                    dposqlcom.Parameters.Add("@ValAttachmentName", System.Data.SqlDbType.NVarChar).Value = attachmentName;

                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            // Clearing before each AddRange keeps only the last row's bytes; with
                            // no row the result is an empty array.
                            toReturn.Clear();
                            toReturn.AddRange((byte[])dposqlr.GetValue(0));

                        }
                    }
                }
            }

            return toReturn.ToArray();
        }

        /// <summary>
        /// Count from column 0 of the last row returned, or 0 when there is none; the column must
        /// be an int for GetInt32.
        /// </summary>
        public static int GetNumberOfNewNewsForUsers(UserClass userClass)
        {
            int toReturn = 0;
            using (SqlConnection dposqlc = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                dposqlc.Open();

                using (SqlCommand dposqlcom = new SqlCommand("GetNumberOfNewNewsForUsers", dposqlc))
                {
                    dposqlcom.CommandType = System.Data.CommandType.StoredProcedure;
                    dposqlcom.Parameters.Add("@ValUserID", System.Data.SqlDbType.BigInt).Value =userClass.ID;
                    using (SqlDataReader dposqlr = dposqlcom.ExecuteReader())
                    {
                        while (dposqlr.Read())
                        {
                            toReturn = dposqlr.GetInt32(0);
                        }
                    }
                }
            }

            return toReturn;
        }
    }
}
