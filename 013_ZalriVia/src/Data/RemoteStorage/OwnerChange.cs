/*
 * Carries one ownership-change record as plain settable properties: the owning company and
 * changing user as IDs and as Company and User references, order, freight and shipment text, a
 * registration time, a numeric Reason, and collections of supporting documents and hardware.
 */
using System;
using System.Collections.Generic;
using ZalriVia.Business.Entities;

namespace ZalriVia.Data.RemoteStorage
{
    public class OwnerChange
    {
        /// <summary>
        /// Both collections start as empty HashSets, so items can be added at once without a null
        /// check, and adding the same instance twice keeps only one.
        /// </summary>
        public OwnerChange()
        {
            OwnerChangeSupportingDocuments = new HashSet<OwnerChangeSupportingDocument>();
            Hardwares = new HashSet<Hardware>();
        }

        public long CompanyIDOwner { get; set; }

        public long UserIdChanging { get; set; }

        public DateTime TimeRegistered { get; set; }

        public string OrderNumber { get; set; }

        public string FreightInfo { get; set; }

        public string ShipmentNumber { get; set; }

        public string AddiitionalInfo { get; set; }

        public long Id { get; set; }

        public short Reason { get; set; }

        public virtual Company Company { get; set; }

        public virtual User User { get; set; }

        public virtual ICollection<OwnerChangeSupportingDocument> OwnerChangeSupportingDocuments { get; set; }

        public virtual ICollection<Hardware> Hardwares { get; set; }
    }
}
