/*
 * Holds one set of permission flags plus an ID, each exposed as a plain get/set property. The
 * flags are independent of each other, and no property checks or combines them.
 */
namespace ClassDefinitions
{
    public class AccessRightsClass
    {
        bool siteAdministration;
        bool userAdministration;
        bool companyAdministration;
        bool programUpdateAdministration;
        /// <summary>
        /// A new instance allows uploading documentation and reading files from the start. Every
        /// other flag begins false and the ID begins at zero, so code that builds rights from
        /// scratch must switch the rest on itself.
        /// </summary>
        bool upLoadDocumentation = true;
        bool readFiles = true;
        bool upLoadPlanFiles ;
        bool updatesAdministration;
        /// <summary>
        /// Zero until a caller assigns it; nothing in the class requires it to be unique or
        /// nonzero.
        /// </summary>
        long iD;

        public long ID
        {
            get { return iD; }
            set { iD = value; }
        }

        public bool UpdatesAdministration
        {
            get { return updatesAdministration; }
            set { updatesAdministration = value; }
        }


        public bool ReadFiles
        {
            get { return readFiles; }
            set { readFiles = value; }
        }

        public bool UpLoadDocumentation
        {
            get { return upLoadDocumentation; }
            set { upLoadDocumentation = value; }
        }

        public bool ProgramUpdateAdministration
        {
            get { return programUpdateAdministration; }
            set { programUpdateAdministration = value; }
        }


        public bool CompanyAdministration
        {
            get { return companyAdministration; }
            set { companyAdministration = value; }
        }

        public bool UserAdministration
        {
            get { return userAdministration; }
            set { userAdministration = value; }
        }

        public bool UpLoadPlanFiles
        {
            get { return upLoadPlanFiles; }
            set { upLoadPlanFiles = value; }
        }

        public bool SiteAdministration
        {
            get { return siteAdministration; }
            set { siteAdministration = value; }
        }

    }
}
