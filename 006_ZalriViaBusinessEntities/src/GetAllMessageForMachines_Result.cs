/*
 * Holds one message row; each property starts at its type default, so TimeSent reads
 * DateTime.MinValue until assigned.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetAllMessageForMachines_Result
    {
        public System.Int64 ID { get; set; }
        public System.String Subject { get; set; }
        /// <summary>
        /// Int16 limits TypeOfMessage to the range -32768 to 32767.
        /// </summary>
        public System.Int16 TypeOfMessage { get; set; }
        public System.Int64 UserIDOfUploader { get; set; }
        public System.DateTime TimeSent { get; set; }
        public System.String Username { get; set; }
        public GetAllMessageForMachines_Result() { }
    }
}
