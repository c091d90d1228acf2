/*
 * UTCTimeBackUpTaken keeps whatever DateTime Kind it is given, as nothing here converts it, and
 * reads DateTime.MinValue when unset.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetBackupFileSingleMachine_Result
    {
        public System.Int64 ID { get; set; }
        public System.DateTime UTCTimeBackUpTaken { get; set; }
        public System.Int64 UserID { get; set; }
        public GetBackupFileSingleMachine_Result() { }
    }
}
