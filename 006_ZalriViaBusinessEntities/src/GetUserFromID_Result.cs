/*
 * Holds one user row with strings for names, address lines, contact details, Username and
 * Password, plus company, type, contact-person flags, login counters, Deleted and AccessRightsID.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class GetUserFromID_Result
    {
        public long ID { get; set; }
        public string FirstName { get; set; }
        public string FamilyName { get; set; }
        public string AddressLineOne { get; set; }
        public string AddressLineTwo { get; set; }
        public string AddressLineThree { get; set; }
        public string Country { get; set; }
        public string EMail { get; set; }
        public string OfficePhoneNumber { get; set; }
        public string CellPhoneNumber { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public DateTime TimeCreated { get; set; }
        public long CompanyID { get; set; }
        public short UserType { get; set; }
        public bool AdministrativeContactPerson { get; set; }
        public bool TechnicalContactPerson { get; set; }
        /// <summary>
        /// LastLoggedIn is non-nullable and reads DateTime.MinValue when unassigned, while
        /// LastTimeMessageRead is the only value-typed property here that can hold null.
        /// </summary>
        public DateTime LastLoggedIn { get; set; }
        public long NumberOfTimesLoggedIn { get; set; }
        public bool Deleted { get; set; }
        public long AccessRightsID { get; set; }
        public Nullable<DateTime> LastTimeMessageRead { get; set; }
        public GetUserFromID_Result() { }
    }
}
