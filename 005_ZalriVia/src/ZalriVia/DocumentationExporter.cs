/*
 * Exports documentation changed since the last sync and hands the exported files over to the
 * office side. SyncDocumentation opens an office SQL connection, records on the main form whether
 * opening failed, and marks the position system's documentation as synced. It then writes each
 * changed documentation item as kof or csv next to the executable, looking up each item's project
 * through getProjectString. Finally it makes sure the ZalriVia_Documentation folder exists and
 * passes every file in it to SiteOperations.CreateDocumentation. All state comes from the
 * constructor.
 */
using System;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.Forms.MainMenu;
using System.IO;
using System.Data.SqlClient;
using ZalriVia.Business.Entities;
using System.Reflection;
using RentaDex.TimeDP;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using DateTimeDP = RentaDex.TimeDP.DateTimeDP;
using RemoteDatabaseStrings = ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings;
using PositionSystemClass = ClassDefinitions.PositionSystemClass;
using SiteClass = ClassDefinitions.SiteClass;
using UserClass = ClassDefinitions.UserClass;

namespace ZalriVia
{
    class DocumentationExporter
    {
        MainMenuForm mainMenuForm;
        SiteClass site;
        DateTimeDP lastSynced;
        UserClass user;
        PositionSystemClass positionSystemClass;

        internal DocumentationExporter(MainMenuForm mainMenuForm, SiteClass site,
            DateTimeDP lastSynced, UserClass user, PositionSystemClass positionSystemClass)
        {
            this.positionSystemClass = positionSystemClass;
            this.mainMenuForm = mainMenuForm;
            this.site = site;
            this.lastSynced = lastSynced;
            this.user = user;
        }

        /// <summary>
        /// The (object) signature fits a WaitCallback, so the method can be queued on the thread
        /// pool.
        /// </summary>
        internal void SyncDocumentation(object obj)
        {
            using (SqlConnection sqlConnectionZalriViaOffice = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
            {
                // A failed open is only recorded on the form; the steps below run either way.
                mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnectionZalriViaOffice);
                SiteOperations.SetPositionSystemDocumentationSynced(positionSystemClass, sqlConnectionZalriViaOffice);

                string[] allProjectNames = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

                string[] allDocumentationNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();
                for (int i = 0; i < allDocumentationNames.Length; i++)
                {
                    DateTime dtChanged = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(allDocumentationNames[i]);
                    // A negative span means the item changed after the last sync. For example,
                    // synced at 10:00 and changed at 10:05 gives −300 s, so the item is exported;
                    // a change at exactly the sync time is not.
                    TimeSpan sLastSaved = lastSynced.LocalDateTime.Subtract(dtChanged);
                    if (sLastSaved.TotalSeconds < 0)
                    {
                        // Only the kof and csv formats produce files here.
                        switch (site.DocumentationFormatToExport)
                        {
                            case SiteClass.DocumentationFormatToExportEnum.kof:
                                // The export folder is the executable's directory: CodeBase is a
                                // file: URI, Path.GetDirectoryName turns it into a path starting
                                // with file:\, and Replace strips that prefix. The last argument
                                // builds the file name from the documentation, machine and user
                                // names, e.g. Doc1_Ex1_user1.
                                mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToKof(allDocumentationNames[i],
                                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", ""),
                                    mainMenuForm.ex.GetCurrentExcavatorName,
                                    getProjectString(allDocumentationNames[i], allDocumentationNames,
                                    allProjectNames, mainMenuForm),
                                    mainMenuForm, allDocumentationNames[i] + "_" + mainMenuForm.ex.GetCurrentExcavatorName + "_" + mainMenuForm.UserClass.Username);
                                break;
                            case SiteClass.DocumentationFormatToExportEnum.csv:
                                // The csv export gets the same arguments except the file name.
                                mainMenuForm.zalriViaProjectSettingsIO.ExportDocumenationFileToCSV(allDocumentationNames[i],
                                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", ""),
                                    mainMenuForm.ex.GetCurrentExcavatorName,
                                    getProjectString(allDocumentationNames[i], allDocumentationNames, allProjectNames, mainMenuForm),
                                    mainMenuForm);
                                break;
                        }
                    }
                }

                // This is the same executable folder as the exports, plus a ZalriVia_Documentation
                // subfolder; it is created when missing so that Directory.GetFiles does not throw.
                string folderToSearch = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace("file:\\", "") + "\\ZalriVia_Documentation\\";
                if (!Directory.Exists(folderToSearch))
                {
                    Directory.CreateDirectory(folderToSearch);
                }
                // Every file in the folder is passed, not only the ones exported in this run.
                SiteOperations.CreateDocumentation(Directory.GetFiles(folderToSearch), site, user);
            }
        }


        /// <summary>
        /// Returns the first project, in sAllProjectNames order, whose documentation list read from
        /// settings contains sDocName. It returns "" when no project matches, and also when
        /// sGetAllDocumenationNames is empty, because the search sits inside that loop.
        /// </summary>
        static string getProjectString(string sDocName, string[] sGetAllDocumenationNames, 
            string[] sAllProjectNames, MainMenuForm mainMenuForm)
        {
            for (int iLoop = 0; iLoop < sGetAllDocumenationNames.Length; iLoop++)
            {
                for (int i = 0; i < sAllProjectNames.Length; i++)
                {
                    string[] sAllDocString = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(sAllProjectNames[i]);
                    for (int j = 0; j < sAllDocString.Length; j++)
                    {
                        if (sDocName == sAllDocString[j])
                            return sAllProjectNames[i];
                    }
                }
            }
            return "";
        }
    }
}
