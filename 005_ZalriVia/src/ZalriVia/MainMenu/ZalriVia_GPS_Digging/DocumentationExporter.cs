/*
 * Syncs documentation for a position system with the office database. SyncDocumentation opens an
 * office connection and marks the position system's documentation as synced. It then exports each
 * local documentation entry changed after lastSynced to a file in the format the site asks for,
 * either dxf or csv. Finally it uploads every file in the ZalriVia_Documentation folder beside the
 * executable for the site and user. getProjectString supplies the project name each export is
 * filed under, and the constructor only stores the values these steps read.
 */
using System;
using System.IO;
using System.Reflection;
using ClassDefinitions;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using RentaDex.TimeDP;
using System.Data.SqlClient;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging
{
    class DocumentationExporter
    {
        private MainMenuForm mainMenuForm;
        private SiteClass site;
        private DateTimeDP lastSynced;
        private UserClass user;
        private PositionSystemClass positionSystemClass;

        internal DocumentationExporter(MainMenuForm mainMenuForm, SiteClass site, DateTimeDP lastSynced, UserClass user,
            PositionSystemClass positionSystemClass)
        {
            this.positionSystemClass = positionSystemClass;
            this.mainMenuForm = mainMenuForm;
            this.site = site;
            this.lastSynced = lastSynced;
            this.user = user;
        }

        internal void SyncDocumentation(object obj)
        {
            using (SqlConnection officeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // The flag is the inverse of whether the connection opened, so it is true when
                // opening failed.
                mainMenuForm.HasZalriViaOfficeServerConnectionFailed = ! UseFulIOMethods.OpenSQLOfficeConnectionSuccess(officeConnection);

                SiteOperations.SetPositionSystemDocumentationSynced(positionSystemClass, officeConnection);

                string[] sAllProjectNames = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
                string[] sGetAllDocumenationNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();

                #region extract documentation to file
                for (int i = 0; i < sGetAllDocumenationNames.Length; i++)
                {
                    DateTime dateTimeDocumentationChanged = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(
                        sGetAllDocumenationNames[i]);

                    // A negative value means the entry changed after the last sync. For example,
                    // with lastSynced at 10:00, a change at 10:05 gives -300 seconds and is
                    // exported, while a change at 9:55 gives 300 and is skipped.
                    double secondsSinceChanged = lastSynced.LocalDateTime.Subtract(dateTimeDocumentationChanged).TotalSeconds;
                    if (secondsSinceChanged < 0)
                    {
                        // Only dxf and csv are handled here, so any other format value exports
                        // nothing for the entry.
                        switch (site.DocumentationFormatToExport)
                        {
                            
                            case SiteClass.DocumentationFormatToExportEnum.dxf:
                                // For the dxf setting the Kof export method is called with an
                                // extra name, made from the document name, excavator name and
                                // username joined by underscores.
                                mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToKof(
                                    sGetAllDocumenationNames[i],
                                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", ""),
                                    mainMenuForm.ex.GetCurrentExcavatorName, getProjectString(sGetAllDocumenationNames[i],
                                    sGetAllDocumenationNames, sAllProjectNames, mainMenuForm),
                                    mainMenuForm, sGetAllDocumenationNames[i] + "_" + mainMenuForm.ex.GetCurrentExcavatorName + "_" +
                                    mainMenuForm.UserClass.Username);
                                break;

                            case SiteClass.DocumentationFormatToExportEnum.csv:
                                mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToCSV(
                                    sGetAllDocumenationNames[i],
                                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", ""),
                                    mainMenuForm.ex.GetCurrentExcavatorName, getProjectString(sGetAllDocumenationNames[i],
                                    sGetAllDocumenationNames, sAllProjectNames, mainMenuForm),
                                    mainMenuForm);
                                break;
                               
                        }
                        
                    }
                }
                #endregion

                #region upload documentation from local path
                // CodeBase is a file URI, so Path.GetDirectoryName leaves a "file:\" prefix, which
                // Replace strips to give a plain folder path.
                string local_path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase)
                        .Replace("file:\\", "") + "\\" + "ZalriVia_Documentation" + "\\";

                // Directory.GetFiles throws on a missing folder, so the folder is created first.
                // An empty folder then yields an empty file list.
                if(! Directory.Exists(local_path))
                {
                    Directory.CreateDirectory(local_path);
                }

                // Every file in the folder is passed, not only those exported in the loop above.
                SiteOperations.CreateDocumentation(Directory.GetFiles(local_path), site, user);
                #endregion
            }
            
        }

        /// <summary>
        /// Returns the first project, in sAllProjectNames order, whose documentation names include
        /// sDocName, using exact case-sensitive string equality. It returns an empty string when no
        /// project lists the name or when there are no documentation names.
        /// </summary>
        private static string getProjectString(string sDocName, string[] sGetAllDocumenationNames, string[] sAllProjectNames,
            MainMenuForm mainMenuForm)
        {
            for (int i = 0; i < sGetAllDocumenationNames.Length; i++)
            {
                for (int j = 0; j < sAllProjectNames.Length; j++)
                {
                    // Each project's documentation list is read again on every call.
                    string[] sAllDocNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(sAllProjectNames[j]);
                    for (int k = 0; k < sAllDocNames.Length; k++)
                    {
                        if (sDocName == sAllDocNames[k])
                            return sAllProjectNames[j];
                    }
                }
            }

            return "";
        }
    }
}
