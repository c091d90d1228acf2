using System;

namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// User of the office database with the access rights held in the own company. The ID and the
    /// company ID are set by the constructor.
    /// </summary>
    public class UserClass
    {
        public UserClass(long companyID, long userID)
        {
            CompanyID = companyID;
            ID = userID;
        }

        /// <summary>
        /// Leaves both IDs at 0; a user read from the office database that was not found keeps them so.
        /// </summary>
        public UserClass()
        {
        }

        public long ID { get; set; }
        public long CompanyID { get; set; }

        /// <summary>
        /// Starts as an empty record, so its flags and ID can be set on a new user.
        /// </summary>
        public AccessRightsDataBase AccessRightsInOwnCompany { get; set; } = new AccessRightsDataBase();

        public string FirstName { get; set; }
        public string FamilyName { get; set; }
        public string AddressLineOne { get; set; }
        public string AddressLineTwo { get; set; }
        public string AddressLineThree { get; set; }
        public string Country { get; set; }
        public string EMailAdress { get; set; }
        public string OfficePhoneNumber { get; set; }
        public string CellPhoneNumber { get; set; }
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        public string CompanyName { get; set; }
        public DateTime TimeCreated { get; set; }
        public UserType UserType { get; set; }
        public bool TechnicalContactPerson { get; set; }
        public bool AdministrativeContactPerson { get; set; }
        public DateTime LastLoggedIn { get; set; }
        public long NumberOfTimesLoggedIn { get; set; }
        public bool Deleted { get; set; }
        public DateTime LastTimeMessagesRead { get; set; }

        public override string ToString()
        {
            return Username;
        }
    }
}
