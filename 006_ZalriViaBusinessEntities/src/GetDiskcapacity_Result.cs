/*
 * Names a database, logical file and drive, with FreeSpaceInMB as a nullable int that may be null.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetDiskcapacity_Result
    {
        public System.String DBName { get; set; }
        public System.String LogicalName { get; set; }
        public System.String Drive { get; set; }
        public System.Nullable<int> FreeSpaceInMB { get; set; }
        public GetDiskcapacity_Result() { }
    }
}
