/*
 * A lighter company model with a read-only ID, contact details, a typed CompanyType and a
 * CompanyStats block of counts. SortByName orders an array of these by name.
 */
using System;

namespace ZalriVia.Business.Entities
{
    public class CompanyClass
    {

        public CompanyClass(long iD)
        {
            ID = iD;
        }

        public long ID { get; }

        public bool Deleted { get; set; }
        public string Name { get; set; }
        public string AddressLineOne { get; set; }
        public string AddressLineTwo { get; set; }
        public string AddressLineThree { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public string HomePage { get; set; }

        public string EMailAddress { get; set; }

        public DateTime TimeCreated { get; set; }
        public long CreatedByCompanyID { get; set; }
        public CompanyType CompanyType { get; set; }


        /// <summary>
        /// Sorts the given array in place, using a parallel array of names as keys, and returns
        /// that same array, so the caller's array is reordered too. The default string comparison
        /// is culture-aware, null names sort first, and a null array throws.
        /// </summary>
        public static CompanyClass[] SortByName(CompanyClass[] companies)
        {
            string[] sortEndDate = new string[companies.Length];
            for (int i = 0; i < companies.Length; i++)
            {
                sortEndDate[i] = companies[i].Name;
            }
            Array.Sort(sortEndDate, companies);
            return companies;
        }

        /// <summary>
        /// A public struct field rather than a property, so CompanyStats.NumberOfSites = n changes
        /// this object's stats directly instead of a copy.
        /// </summary>
        public CompanyStatsStruct CompanyStats;

        public struct CompanyStatsStruct
        {
            public int NumberOfSites { get; set; }
            public int NumberOfPlanFiles { get; set; }
            public int NumberOfDocumentations { get; set; }
            public int NumberOfKits { get; set; }
            public int NumberOfBackups { get; set; }
            public int NumberOfMeasuringDevices { get; set; }
            public int NumberOfUsers { get; set; }
        }

    }
}
