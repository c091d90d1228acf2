namespace ZalriVia.DataMigration
{
    /// <summary>
    /// Writes the parts of the system's settings to an export (XmlDataExport writes them to one XML document).
    /// </summary>
    public interface IDataExport
    {
        void ExportSystem();
        void ExportMachines();
        void ExportSensors();
        void ExportRovers();
        void ExportProjects();
        void ExportDocumentation();
        void ExportLicenses();
        void ExportZalriViaOfficeLogin();
        void ExportCorrectionServiceLogin();
    }

    /// <summary>
    /// Reads the parts of the system's settings back from an export (XmlDataImport reads XmlDataExport's document).
    /// </summary>
    public interface IDataImport
    {
        void ImportSystem();
        void ImportMachines();
        void ImportSensors();
        void ImportRovers();
        void ImportProjects();
        void ImportDocumentation();
        void ImportLicenses();
        void ImportZalriViaOfficeLogin();
        void ImportCorrectionServiceLogin();
    }
}

namespace ZalriVia.Data.Interfaces
{
    /// <summary>
    /// The local storage of the program's settings.
    /// </summary>
    public interface ILocalStorage
    {
        /// <summary>
        /// Carries settings files written by an older program (TorlaLin) over to this one:
        /// Migrate reads one older file and writes its converted configurations to the migration folder,
        /// Import moves the converted files from there to the destination folder.
        /// </summary>
        public interface DataMigration
        {
            void Migrate(string source);
            void Import(string destination);
        }
    }
}
