/*
 * Holds the file extension used for produced localisation files.
 */
namespace LocalisationImportExport
{
    public static class StringDefinitions
    {
        public const string FileEndingZalriViaLocalisationFiles = ".DPLocXML";
    }
}
