/*
 * Carries one reported error: the exception type, message and stack trace, the same three for the
 * inner exception, plus coordinator serial, version and upload time.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class ErrorLogClass
    {
        /// <summary>
        /// Every string starts empty rather than null, and TimeUpLoaded starts at the local time of
        /// construction, so an unfilled log still has all fields set.
        /// </summary>
        public ErrorLogClass()
        {
            this.CoordinatorSerial = 0;
            this.InnerExceptionMessage = String.Empty;
            this.InnerExceptionStackTrace = String.Empty;
            this.InnerExceptionType = String.Empty;
            this.Message = String.Empty;
            this.StackTrace = String.Empty;
            this.TimeUpLoaded = DateTime.Now;
            this.Type = String.Empty;
            this.Version = String.Empty;
        }
        public int CoordinatorSerial { get; set; }
        public string Version { get; set; }
        public string InnerExceptionStackTrace { get; set; }
        public string InnerExceptionMessage { get; set; }
        public string InnerExceptionType { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string StackTrace { get; set; }
        public DateTime TimeUpLoaded { get; set; }
    }
}
