/*
 * Holds one column definition of a documentation setup (category, description, code, optional type
 * and user comment), keyed by DocumentationSetupID.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public partial class DocumentationColumn
    {
        public long DocumentationSetupID { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public Nullable<short> DocumentationType { get; set; }
        public string UserComment { get; set; }
    
        public virtual DocumentationSetup DocumentationSetup { get; set; }
    }
}
