/*
 * Exports documentation files in Kof or CSV form through the main menu form's project settings IO.
 * It exports either one named file, or every documentation file changed within a given number of
 * days. StartExport is the entry point and does not read its object argument. For the web database
 * target it also uploads the written files and then deletes them. statusForExport,
 * sFileNameExporting and the file counter change as the export runs, so they can be read from
 * outside. The status ends at Finished whether or not the export succeeded.
 */
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Documentation.Kof;
#region using's
using ZalriVia.Data.RemoteStorage;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using ZalriVia.DatabaseOperationsZalriViaCloud;
#endregion

namespace TorlaLin.Documentation
{
    public class ExportClass
    {
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum StatusForExport
        {
            /// <summary>
            /// Initial state, and the state ExportDocFiles returns to whenever it passes a file
            /// that is too old to export.
            /// </summary>
            Searching = 0,
            /// <summary>
            /// Set just before each file is handed to the exporter.
            /// </summary>
            Exporting = 1,
            /// <summary>
            /// Set at the end of StartExport, on success and on failure alike.
            /// </summary>
            Finished = 2
        }

        private readonly MainMenuForm mainMenuForm;
        private ExportDocSettings exportDocSettings;
        /// <summary>
        /// Public and rewritten as the export proceeds, so it can be read while StartExport runs.
        /// </summary>
        public StatusForExport statusForExport;
        /// <summary>
        /// Incremented before each export call, so a file whose export then fails is still counted.
        /// </summary>
        private int iNumberOfFilesExported = 0;
        /// <summary>
        /// Name of the file being exported now; for ranged exports it is also the key used to look
        /// up the file's project.
        /// </summary>
        public string sFileNameExporting = "";

        /// <summary>
        /// Stores the settings and form; StartExport and ExportDocumentation later overwrite
        /// sUSBPath and iNumberOfDays on these settings.
        /// </summary>
        public ExportClass(ExportDocSettings exportDocSettingsIncoming, MainMenuForm mainMenuFormIncoming)
        {
            statusForExport = StatusForExport.Searching;
            exportDocSettings = exportDocSettingsIncoming;
            mainMenuForm = mainMenuFormIncoming;
        }

        /// <summary>
        /// For the web database target, files are first written to a folder beside the executable.
        /// They are then read back from its ZalriVia_Documentation subfolder, uploaded with the
        /// site and user, and deleted, so that folder serves only as a staging area.
        /// </summary>
        public void StartExport(Object stateInfo)
        {
            if (exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
            {
                exportDocSettings.sUSBPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                exportDocSettings.sUSBPath = exportDocSettings.sUSBPath.Replace("file:\\", "");
            }
            try
            {
                ExportDocumentation();
                if (exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
                {
                    // Lists every file in the staging folder, not only those written by this run,
                    // so all of them are uploaded and deleted. The subfolder name must match where
                    // the exporters write under sUSBPath.
                    string[] sFile = Directory.GetFiles(exportDocSettings.sUSBPath + "\\ZalriVia_Documentation\\");
                    SiteOperations.CreateDocumentation(sFile, exportDocSettings.Site, mainMenuForm.UserClass);
                    foreach (string item in sFile)
                    {
                        // Deletion happens only after CreateDocumentation returns; if the upload
                        // throws, the files stay and the catch blocks below take over.
                        File.Delete(item);
                    }
                }
            }
            catch (SqlException error)
            {
                // SQL errors from the export or upload go to the shared handler together with the
                // form; the status still ends at Finished.
                ZalriVia.UseFulIOMethods.HandleSqlException(error, mainMenuForm);
            }
            catch (Exception)
            {
                // Any other error ends the export; the status is still set to Finished below.
            }
            statusForExport = StatusForExport.Finished;
        }

        /// <summary>
        /// Chooses what to export from wayToChooseExportDoc: one named file, or a span of days
        /// handed to ExportDocFiles. LastDay and LastWeek write 1 or 7 into iNumberOfDays before
        /// use, and any other value exports nothing.
        /// </summary>
        private void ExportDocumentation()
        {
            switch (exportDocSettings.wayToChooseExportDoc)
            {
                case WayToChooseExportDoc.Single:
                    // Single mode uses the project name from the settings directly, without the
                    // lookup done for ranged exports.
                    sFileNameExporting = exportDocSettings.sFileNameWhenSingle;
                    statusForExport = StatusForExport.Exporting;
                    iNumberOfFilesExported++;
                    switch (exportDocSettings.typesOfDocToExport)
                    {
                        case TypesOfDocToExport.Kof:
                            mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToKof(exportDocSettings.sFileNameWhenSingle, exportDocSettings.sUSBPath,
                                mainMenuForm.ex.GetCurrentExcavatorName, exportDocSettings.sProjectName, mainMenuForm, exportDocSettings.sFileNameWhenSingle);
                            break;
                        case TypesOfDocToExport.csv:
                            mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToCSV(exportDocSettings.sFileNameWhenSingle, exportDocSettings.sUSBPath,
                                mainMenuForm.ex.GetCurrentExcavatorName, exportDocSettings.sProjectName, mainMenuForm);
                            break;
                    }
                    break;

                case WayToChooseExportDoc.NumberOfDays:
                    ExportDocFiles(exportDocSettings.iNumberOfDays);
                    break;

                case WayToChooseExportDoc.LastDay:
                    exportDocSettings.iNumberOfDays = 1;
                    ExportDocFiles(exportDocSettings.iNumberOfDays);
                    break;

                case WayToChooseExportDoc.LastWeek:
                    exportDocSettings.iNumberOfDays = 7;
                    ExportDocFiles(exportDocSettings.iNumberOfDays);
                    break;
            }
        }

        /// <summary>
        /// Exports each documentation file whose change time is at most iLastChanged whole days
        /// before now. TimeSpan.Days truncates, so with iLastChanged = 1 a file changed 47 hours
        /// ago (Days = 1) is exported, but one changed 48 hours ago (Days = 2) is not.
        /// </summary>
        private void ExportDocFiles(int iLastChanged)
        {
            string[] sAllProjectNames = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
            string[] sGetAllDocumentionNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();

            for (int i = 0; i < sGetAllDocumentionNames.Length; i++)
            {
                TimeSpan timeSpan = DateTime.Now.Subtract(mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sGetAllDocumentionNames[i]));
                if (timeSpan.Days <= iLastChanged)
                {
                    // The status flips for each file, so after the loop it reflects only the last
                    // file examined: Searching if that file was too old.
                    statusForExport = StatusForExport.Exporting;
                    iNumberOfFilesExported++;
                    sFileNameExporting = sGetAllDocumentionNames[i];
                    switch (exportDocSettings.typesOfDocToExport)
                    {
                        case TypesOfDocToExport.Kof:
                            // The project name is looked up for each exported file by searching
                            // every project's documentation list.
                            mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToKof(sGetAllDocumentionNames[i], exportDocSettings.sUSBPath,
                                mainMenuForm.ex.GetCurrentExcavatorName, iReturnProjectString(sFileNameExporting, sGetAllDocumentionNames, sAllProjectNames), mainMenuForm, sGetAllDocumentionNames[i]);
                            break;
                        case TypesOfDocToExport.csv:
                            mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToCSV(sGetAllDocumentionNames[i], exportDocSettings.sUSBPath,
                                mainMenuForm.ex.GetCurrentExcavatorName, iReturnProjectString(sFileNameExporting, sGetAllDocumentionNames, sAllProjectNames), mainMenuForm);
                            break;
                    }
                }
                else
                {
                    statusForExport = StatusForExport.Searching;
                }
            }
        }

        /// <summary>
        /// Returns the first project, in GetAllProjectNames order, whose documentation names
        /// contain sDocName exactly (case-sensitive ==). Each check reads that project's list again
        /// through ReadAllDocumentationNames. Any exception while reading ends the search with an
        /// empty result.
        /// </summary>
        private string iReturnProjectString(string sDocName, string[] sGetAllDocumenationNames, string[] sAllProjectNames)
        {
            try
            {
                for (int i = 0; i < sGetAllDocumenationNames.Length; i++)
                {
                    for (int j = 0; j < sAllProjectNames.Length; j++)
                    {
                        string[] sAllDocNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(sAllProjectNames[j]);
                        for (int k = 0; k < sAllDocNames.Length; k++)
                        {
                            if (sDocName == sAllDocNames[k])
                            {
                                return sAllProjectNames[j];
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Empty string when no project lists the file, when either array is empty, or after an
            // exception; the exporter then receives an empty project name.
            return "";
        }
    }
}
