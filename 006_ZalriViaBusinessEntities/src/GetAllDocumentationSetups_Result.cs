/*
 * One documentation setup row: ID, name, owning company and last change time.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class GetAllDocumentationSetups_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public long CompanyIDOwner { get; set; }
        public System.DateTime LastChanged { get; set; }
    }
}
