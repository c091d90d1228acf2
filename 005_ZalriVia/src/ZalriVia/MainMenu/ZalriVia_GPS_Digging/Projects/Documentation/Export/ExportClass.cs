/*
 * Exports stored documentation files as Kof or CSV, either to a chosen path or, for the web
 * database target, to a local folder that is then uploaded and emptied. StartExport is the entry
 * point and calls ExportDocumentation. ExportDocumentation picks one file, or every file changed
 * within a number of days, and hands each to the project settings IO exporter. While the export
 * runs, statusForExport and sFileNameExporting show the phase and the current file. StartExport
 * sets Finished at the end whether or not an error occurred.
 */
using System;
using ClassOfThePointList;
using ClassOfKoFile;
using System.IO;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlClient;
using ZalriVia.DatabaseOperationsZalriViaCloud;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
    class ExportClass
    {
        ExportDocSettings exportDocSettings;
        MainMenuForm mainMenuForm;
        /// <summary>
        /// Incremented once for each file handed to an exporter.
        /// </summary>
        int iNumberOfFilesExported = 0;
        /// <summary>
        /// Starts as Searching, becomes Exporting when a file is exported, and is left at Finished
        /// when StartExport ends.
        /// </summary>
        internal StatusForExport statusForExport;
        /// <summary>
        /// Name of the documentation file currently or most recently handed to an exporter.
        /// </summary>
        internal string sFileNameExporting = "";

        [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
        internal enum StatusForExport
        {
            Searching = 0,
            Exporting = 1,
            Finished = 2,
        }

        internal ExportClass(ExportDocSettings exportDocSettingsIncoming, MainMenuForm mainMenuFormIncoming)
        {
            this.statusForExport = StatusForExport.Searching;
            this.exportDocSettings = exportDocSettingsIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
        }        

        /// <summary>
        /// The state argument is not used; the parameter matches the WaitCallback delegate shape,
        /// so the method can run as a thread-pool callback.
        /// </summary>
        internal void StartExport(Object stateInfo)
        {
            // For the web database target, the output path is replaced by the folder holding the
            // running assembly. CodeBase is a file URI, so after taking its directory the leading
            // "file:\" text is removed to get a plain path.
            if (this.exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
            {
                this.exportDocSettings.sUSBPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).ToString().Replace("file:\\", "");
            }

            try
            {
                ExportDocumentation();

                // After the export, every file in the ZalriVia_Documentation subfolder is sent to
                // the site in one call and then deleted locally. If the upload throws, the delete
                // loop is skipped and the files stay.
                if (exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
                {
                    string[] files;
                    files = Directory.GetFiles(this.exportDocSettings.sUSBPath + "\\ZalriVia_Documentation\\");

                    SiteOperations.CreateDocumentation(files, this.exportDocSettings.Site, mainMenuForm.UserClass);

                    foreach (string file in files)
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (SqlException exc)
            {
                // SQL errors go to the shared handler together with the main menu form.
                UseFulIOMethods.HandleSqlException(exc, mainMenuForm);
            }
            catch (Exception)
            {
                // Any other error ends the export; the status is still set to Finished below.
            }
            statusForExport = StatusForExport.Finished;
        }

        private void ExportDocumentation()
        {
            // LastDay and LastWeek write 1 or 7 into the settings and then share the day-window
            // path with NumberOfDays.
            switch (exportDocSettings.wayToChooseExportDoc)
            {
                case WayToChooseExportDoc.Single:
                    {
                        // A single export takes both the file name and the project name straight
                        // from the settings, without searching for the owning project.
                        sFileNameExporting = exportDocSettings.sFileNameWhenSingle;
                        statusForExport = StatusForExport.Exporting;
                        iNumberOfFilesExported = iNumberOfFilesExported + 1;
                        switch (exportDocSettings.typesOfDocToExport)
                        {
                            case TypesOfDocToExport.Kof:
                                // The documentation name is passed as both the first and the last
                                // argument of the Kof exporter.
                                mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToKof(exportDocSettings.sFileNameWhenSingle, this.exportDocSettings.sUSBPath, mainMenuForm.ex.GetCurrentExcavatorName, this.exportDocSettings.sProjectName, mainMenuForm, exportDocSettings.sFileNameWhenSingle);
                                break;
                            case TypesOfDocToExport.csv:
                                mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToCSV(exportDocSettings.sFileNameWhenSingle, this.exportDocSettings.sUSBPath, mainMenuForm.ex.GetCurrentExcavatorName, this.exportDocSettings.sProjectName, mainMenuForm);
                                break;
                        }
                    }
                    break;
                case WayToChooseExportDoc.NumberOfDays:
                    {
                        ExportDocFiles(exportDocSettings.iNumberOfDays);
                    }
                    break;
                case WayToChooseExportDoc.LastDay:
                    {
                        exportDocSettings.iNumberOfDays = 1;
                        ExportDocFiles(exportDocSettings.iNumberOfDays);
                    }
                    break;
                case WayToChooseExportDoc.LastWeek:
                    {
                        exportDocSettings.iNumberOfDays = 7;
                        ExportDocFiles(exportDocSettings.iNumberOfDays);
                    }
                    break;
            }
        }

        /// <summary>
        /// Scans every stored documentation file and exports those whose last change lies within
        /// iLastChanged whole days.
        /// </summary>
        private void ExportDocFiles(int iLastChanged)
        {
            string[] sGetAllProjectNames = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
            string[] sGetAllDocumenationNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();

            for (int docNameCount = 0; docNameCount < sGetAllDocumenationNames.Length; docNameCount++)
            {
                DateTime DTmodified = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sGetAllDocumenationNames[docNameCount]);
                TimeSpan TSago = DateTime.Now.Subtract(DTmodified);
                // TimeSpan.Days counts whole days and drops the rest. With iLastChanged = 1, a
                // file changed 47 hours ago (Days = 1) is still exported, while one changed 48
                // hours ago (Days = 2) is not.
                if (TSago.Days <= iLastChanged)
                {
                    statusForExport = StatusForExport.Exporting;
                    iNumberOfFilesExported = iNumberOfFilesExported + 1;
                    sFileNameExporting = sGetAllDocumenationNames[docNameCount];
                    switch (exportDocSettings.typesOfDocToExport)
                    {
                        case TypesOfDocToExport.Kof:
                            // The owning project is looked up by name for each exported file.
                            mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToKof(sGetAllDocumenationNames[docNameCount], exportDocSettings.sUSBPath, mainMenuForm.ex.GetCurrentExcavatorName, iReturnProjectString(sFileNameExporting, sGetAllDocumenationNames, sGetAllProjectNames), mainMenuForm, sGetAllDocumenationNames[docNameCount]);
                            break;
                        case TypesOfDocToExport.csv:
                            mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToCSV(sGetAllDocumenationNames[docNameCount], exportDocSettings.sUSBPath, mainMenuForm.ex.GetCurrentExcavatorName, iReturnProjectString(sFileNameExporting, sGetAllDocumenationNames, sGetAllProjectNames), mainMenuForm);
                            break;
                    }
                }
                else
                {
                    // Status drops back to Searching for each skipped file, so it describes only
                    // the file examined last.
                    statusForExport = StatusForExport.Searching;
                }
            }
        }

        /// <summary>
        /// Returns the first project whose documentation list contains sDocName, reading that list
        /// from storage for each project it checks. If no project lists the name, it returns an
        /// empty string, which is then passed on as the project name.
        /// </summary>
        private string iReturnProjectString(string sDocName, string[] sGetAllDocumenationNames, string[] sAllProjectNames)
        {
            for (int i = 0; i < sGetAllDocumenationNames.Length; i++)
            {
                for (int j = 0; j < sAllProjectNames.Length; j++)
                {
                    string[] sGetAllTheDocNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(sAllProjectNames[j]);
                    for (int k = 0; k < sGetAllTheDocNames.Length; k++)
                    {
                        if (sDocName == sGetAllTheDocNames[k])
                        {
                            return sAllProjectNames[j];
                        }
                    }
                }
            }
            return "";
        }
    }
}
