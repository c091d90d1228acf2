/*
 * The bytes of one correction log file, with its coordinator ID and the time it was taken.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllCorrectionLogsWhereCompanyHaveAccessRights_Result
    {
        public long CoordinatorID { get; set; }
        public byte[] PhysicalFile { get; set; }
        public System.DateTime TimeTaken { get; set; }
    }
}
