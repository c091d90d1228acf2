/*
 * One stored error log row with nullable serial and insert time, program version, exception type,
 * message and stack trace, and the same three for the inner exception.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllErrorLogs_Result
    {
        public Nullable<int> CoordinatorSerialNumber { get; set; }
        public string ProgramVersion { get; set; }
        public string ErrorMessage { get; set; }
        public string StackTrace { get; set; }
        public Nullable<System.DateTime> TimeInserted { get; set; }
        public string ExceptionType { get; set; }
        public string InnerExceptionMessage { get; set; }
        public string InnerExceptionStackTrace { get; set; }
        public string InnerExceptionType { get; set; }
    }
}
