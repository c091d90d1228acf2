/*
 * Repeats the GetAllMessageForUser_Result fields and adds BodyUtf8, a byte array rather than a
 * string, so the body arrives as raw bytes.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetMessageFromID_Result
    {
        public Int64 ID { get; set; }
        public String Subject { get; set; }
        public Byte[] BodyUtf8 { get; set; }
        public Int16 TypeOfMessage { get; set; }
        public Int64 UserIDOfUploader { get; set; }
        public DateTime TimeSent { get; set; }
        public String Username { get; set; }
        public GetMessageFromID_Result() { }
    }
}
