using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using static Cyrerex.CyrerexClient;


namespace Cyrerex.MyClasses
{
    /// <summary>
    /// Static helpers for fetching the messages addressed to one machine from the server.
    /// </summary>
    static class MessageUtils
    {
        /// <summary>
        /// Requests messages for the vehicle from the server
        /// </summary>
        /// <param name="machineID">The ID of the machine whose messages we are requesting</param>
        /// <returns>The messages for the vehicle, an empty array on connection errors or null if the response couldn't be parsed</returns>
        internal static Message[] GetVehicleMessages(string machineID)
        {
            Console2.WriteLine("Retreiving messages for the vehicle.");

            //***** Build URL ******
            string url = Settings.SERVER_ADDRESS + "vehicle_messages?machineId=" + machineID;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            
            // Only assigned after a successful request, so every failure path returns early before
            // it is read.
            Message[] messages;
            
            //***** Open URL ******
            var emptyMessages = new Message[0];
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                // Both timeouts are in milliseconds: 300000 ms is 300 seconds, for the connection
                // and for reading the body.
                request.Timeout = 300000; //300 sekuntia
                request.ReadWriteTimeout = 300000; //300 sekuntia   
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                Console2.WriteLine("Connection error: " + e);
                Console2.WriteLine("webexception - " + e.Status);
                if (e.Response != null)
                {
                    Console2.Write("The server returned protocol error ");
                    var httpResponse = (HttpWebResponse)e.Response;
                    Console2.WriteLine((int)httpResponse.StatusCode + " - " + httpResponse.StatusCode); 
                }

                //Lähetyksen virheenkäsittely
                return emptyMessages;
            }
            catch (Exception e)
            {
                Console2.WriteLine("general exception " + e);
                Console2.WriteLine("status?" + e.StackTrace);

                return emptyMessages;
            }

            //***** Handle server response ******
            string responseFromServer;
            try
            {
                Stream dataStream = response.GetResponseStream(); // get respond using dataStream object          
                // The body is decoded as UTF-8, so the bytes the server sends must be readable in that
                // encoding for the JSON to parse.
                StreamReader reader = new StreamReader(dataStream, Encoding.UTF8); // now read the dataStream
                responseFromServer = reader.ReadToEnd(); //place dataStream into a string
                reader.Close();
            }
            catch (IOException e)
            {
                Console2.WriteLine("Connection error: " + e);
                response.Close();

                return emptyMessages;
            }

            Console2.WriteLine("Response from the server: " + responseFromServer); // print to log          

            // May return null when the body is not a JSON array of messages.
            messages = extractMessagesFromJSON(responseFromServer);            

            return messages;

        }

        /// <summary>
        /// Returns null on any parse failure; a caller must check for null before using the result.
        /// </summary>
        private static Message[] extractMessagesFromJSON(string messageListJSON)
        {
            List<Message> messages;
            
            //use a well-tested JSON library to do the dirty job of parsing
            try
            {
                messages = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Message>>(messageListJSON);
            }
            catch (Newtonsoft.Json.JsonSerializationException e)
            {
                Console2.WriteLine("Couldn't deserialize JSON: " + e);
                
                return null;
            }
            catch (Exception e)
            {
                Console2.WriteLine("Couldn't deserialize JSON: " + e);

                return null;
            }          

            // A body of "null" makes DeserializeObject return null, which is passed on as null.
            return messages == null ? null : messages.ToArray();

        }
    }
}
