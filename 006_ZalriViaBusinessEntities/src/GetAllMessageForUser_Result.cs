/*
 * Has the same property names and types as GetAllMessageForMachines_Result but is a distinct type,
 * so values copy across only property by property.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllMessageForUser_Result
    {
        public System.Int64 ID { get; set; }
        public System.String Subject { get; set; }
        public System.Int16 TypeOfMessage { get; set; }
        public System.Int64 UserIDOfUploader { get; set; }
        public System.DateTime TimeSent { get; set; }
        public System.String Username { get; set; }
        public GetAllMessageForUser_Result() { }
    }
}
