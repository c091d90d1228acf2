/*
 * Repeats the GetDatabaseSize_Result fields in a separate class and adds two free-space decimals;
 * every number is nullable.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetDiskSpace_Result
    {
        public Nullable<short> File_ID { get; set; }
        public Nullable<decimal> File_Size_in_MB { get; set; }
        public Nullable<decimal> Max_Size_in_MB { get; set; }
        public Nullable<decimal> Space_Used_in_MB { get; set; }
        public Nullable<decimal> Free_Space_in_MB { get; set; }
        /// <summary>
        /// Free_Space_in__ is a nullable decimal like Free_Space_in_MB, and this class does not tie
        /// the two together.
        /// </summary>
        public Nullable<decimal> Free_Space_in__ { get; set; }
        public string File_Name { get; set; }
        public string File_Location { get; set; }
        public GetDiskSpace_Result() { }
    }
}
