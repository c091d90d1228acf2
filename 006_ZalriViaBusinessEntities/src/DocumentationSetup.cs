/*
 * Holds a named documentation setup owned by a company, with its columns and the sites linked to
 * it.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.Business.Entities
{
    public partial class DocumentationSetup
    {
        /// <summary>
        /// Starts both collections empty so columns and sites can be added without a null check.
        /// </summary>
        public DocumentationSetup()
        {
            this.DocumentationColumns = new HashSet<DocumentationColumn>();
            this.Sites = new HashSet<Site>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public long CompanyIDOwner { get; set; }
        public System.DateTime LastChanged { get; set; }
    
        public virtual Company Company { get; set; }
        public virtual ICollection<DocumentationColumn> DocumentationColumns { get; set; }
        public virtual ICollection<Site> Sites { get; set; }
    }
}
