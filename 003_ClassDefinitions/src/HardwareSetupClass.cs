/*
 * Describes a type of hardware setup: its kind, display name, owning company, creator, creation
 * time and child setups. It also holds names per culture key, part numbers per company ID, contact
 * persons and supporting documents. Each collection is created with the object, so the getters
 * return non-null values unless a setter assigns null. GetNameCulture and GetPartNumber look
 * values up in the two dictionaries.
 */
using System.Collections.Generic;
using RentaDex;
using RentaDex.TimeDP;

namespace ClassDefinitions
{
    public class HardwareSetupClass
    {
        long iD;
        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        /// <summary>
        /// Keyed by company ID, as GetPartNumber shows.
        /// </summary>
        Dictionary<long, string> partNumbers = new Dictionary<long, string>();
        public Dictionary<long, string> PartNumbers
        {
            get { return partNumbers; }
            set { partNumbers = value; }
        }


        List<UserClass> contactPersons = new List<UserClass>();
        public List<UserClass> ContactPersons
        {
            get { return contactPersons; }
            set { contactPersons = value; }
        }

        public enum HardwareSetupTypeEnum
        {
            Rover = 1,
            Radio = 2,
            CellularModem = 3,
            Other = 4,
            Computer = 5
        }

        private HardwareSetupTypeEnum hardwareSetupType;
        public HardwareSetupTypeEnum HardwareSetupType
        {
            get { return hardwareSetupType; }
            set { hardwareSetupType = value; }
        }


        string displayName;
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        CompanyClass companyOwner;
        public CompanyClass CompanyOwner
        {
            get { return companyOwner; }
            set { companyOwner = value; }
        }
        long createdByUserID;
        public long CreatedByUserID
        {
            get { return createdByUserID; }
            set { createdByUserID = value; }
        }
        DateTimeDP timeCreated;
        public DateTimeDP TimeCreated
        {
            get { return timeCreated; }
            set { timeCreated = value; }
        }
        List<HardwareSetupClass> subUnits = new List<HardwareSetupClass>();
        public List<HardwareSetupClass> SubUnits
        {
            get { return subUnits; }
            set { subUnits = value; }
        }

        /// <summary>
        /// Keyed by the culture string passed to GetNameCulture.
        /// </summary>
        Dictionary<string, string> nameCulture = new Dictionary<string, string>();
        public Dictionary<string, string> NameCulture
        {
            get { return nameCulture; }
            set { nameCulture = value; }
        }

        public string GetNameCulture(string p)
        {

            string name = string.Empty;
            // TryGetValue sets name to null on a miss, so the check below turns a missing culture
            // into an empty string; a null key throws ArgumentNullException.
            this.NameCulture.TryGetValue(p, out name);
            if (name == null)
                name = string.Empty;

            return name;
        }

        public string GetPartNumber(CompanyClass companyClass)
        {
            string result = string.Empty;
            // On a miss TryGetValue writes null over the empty-string default, so this returns
            // null, unlike GetNameCulture.
            this.PartNumbers.TryGetValue(companyClass.ID, out result);
            return result;
        }

        List<FileInfoClass> supportingDocuments = new List<FileInfoClass>();
        public List<FileInfoClass> SupportingDocuments
        {
            get { return supportingDocuments; }
            set { supportingDocuments = value; }
        }
    }
}
