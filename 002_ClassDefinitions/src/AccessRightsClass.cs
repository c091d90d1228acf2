/*
 * Holds the set of access rights for one record, identified by ID, as a group of yes/no flags.
 * Each property reads and writes its own private flag and nothing else, with no checks and no
 * links between the flags. Some property names differ from the field behind them, so follow the
 * getter to see which flag a property changes.
 */
namespace ClassDefinitions
{
    public class AccessRightsClass
    {
        private bool accessSiteAdministration;
        /// <summary>
        /// A new instance grants only upload documentation and read files, because these two fields
        /// start as true and every other flag takes the bool default of false.
        /// </summary>
        private bool accessUpLoadDocumentation = true;
        private bool accessReadFiles = true;
        private bool accessUploadPlanFileAndSites;
        private bool accessUpdateAdministration;
        private bool accessZalriViaProgramUpdateAdministration;
        private bool accessCompanyAdministration;
        private bool accessUserAdministration;
        /// <summary>
        /// Stays 0 until the ID setter runs, because no constructor assigns it.
        /// </summary>
        long iD;

        public long ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
            }
        }

        /// <summary>
        /// The name is plural but the property reads and writes the field
        /// accessUpdateAdministration.
        /// </summary>
        public bool UpdatesAdministration
        {
            get
            {
                return this.accessUpdateAdministration;
            }
            set
            {
                this.accessUpdateAdministration = value;
            }
        }

        public bool ReadFiles
        {
            get
            {
                return this.accessReadFiles;
            }
            set
            {
                this.accessReadFiles = value;
            }
        }

        public bool UpLoadDocumentation
        {
            get
            {
                return this.accessUpLoadDocumentation;
            }
            set
            {
                this.accessUpLoadDocumentation = value;
            }
        }

        /// <summary>
        /// This property is backed by accessZalriViaProgramUpdateAdministration, so renaming either
        /// side means checking the other.
        /// </summary>
        public bool ProgramUpdateAdministration
        {
            get { return this.accessZalriViaProgramUpdateAdministration; }
            set { this.accessZalriViaProgramUpdateAdministration = value; }
        }

        public bool CompanyAdministration
        {
            get { return this.accessCompanyAdministration; }
            set { this.accessCompanyAdministration = value; }
        }

        public bool UserAdministration
        {
            get { return this.accessUserAdministration; }
            set { this.accessUserAdministration = value; }
        }



        /// <summary>
        /// This property reads and writes accessUploadPlanFileAndSites, and no other flag here is
        /// tied to that field.
        /// </summary>
        public bool UpLoadPlanFiles
        {
            get { return this.accessUploadPlanFileAndSites; }
            set { this.accessUploadPlanFileAndSites = value; }
        }

        public bool SiteAdministration
        {
            get { return this.accessSiteAdministration; }
            set { this.accessSiteAdministration = value; }
        }

    }
}
