/*
 * Gathers static file and storage helpers for the machine-control program: filtering import file
 * names by extension, downloading office plans into a temporary folder and handing them to the
 * right import form, appending point documentation and verification protocols, writing error
 * records in a marker format for later upload, and taking backups to a USB drive and to the office
 * database. Most paths are built from StartupPaths folders by plain string concatenation, so those
 * folder values decide where separators fall. The only shared state is the static extension lists
 * and the lock around the two error logs; otherwise each method works on files and on the
 * MainMenuForm it is given. Some flows need a fixed order: the office import clears the temporary
 * folder, waits for the download, then imports; the backup deletes older local backup folders,
 * copies anew, then uploads the copied files.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.DatabaseOperationsZalriViaCloud;
namespace ZalriVia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using ZalriVia.Business.Entities;
    using ZalriVia.Business.Kinematics;
    using ZalriVia.GNSS;
    using TorlaLin;
    using TorlaLin.Enums;
    using TorlaLin.Forms;
    using TorlaLin.Forms.Digging;
    using TorlaLin.Forms.Digging.Background;
    using TorlaLin.Forms.Digging.Projects;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Settings.Hardware.GPS;
    using TorlaLin.HelpClasses;
    using TorlaLin.Structs;
    using TorlaLin.Text;
    using ZalriVia.Common.Utilities;
    using ZalriVia.Data.RemoteStorage;
    using ZalriVia.Common.ConfigurationManagement;
    using ZalriVia.Common.Logging;
    using FontClass = TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass;
    using File = System.IO.File;
    using DocumentationClass = ClassDefinitions.DocumentationClass;
    using CoordinateControlClass = ClassDefinitions.CoordinateControlClass;
    using PlanClass = ClassDefinitions.PlanClass;
    using UserClass = ClassDefinitions.UserClass;
    using BackupOperations = ZalriVia.DatabaseOperationsZalriViaCloud.BackupOperations;

    /// <summary>
    /// Holds only static members, so it is used without an instance; the three extension arrays
    /// below are read by the matching Valid…ToImportToZalriVia checks.
    /// </summary>
    public class UseFulIOMethods
    {
        // Fields
        private static readonly string[] sAllowedFileEndingZalriVia = new string[] { "xml", "kof", "dxf" };
        /// <summary>
        /// The Replace drops the dot, so the stored entry is "DPLocXML"; entries are compared
        /// without a leading dot against the text after the file name's last dot.
        /// </summary>
        private static readonly string[] sAllowedFileEndingZalriViaLocalisation = new string[] { ".DPLocXML".Replace(".", ""), "pcs" };
        /// <summary>
        /// CSV import accepts a single extension, compared case-insensitively by
        /// ValidCSVFileToImportToZalriVia.
        /// </summary>
        private static readonly string[] sAllowedFileEndingZalriViaCSV = new string[] { "csv" };

        /// <summary>
        /// Outcome reported by TakeBackupUSBIfConnectedAndLocalMachine; the two backup targets are
        /// combined into one value, so callers can tell which of the USB and office copies
        /// succeeded.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum BackupResult : int
        {
            /// <summary>
            /// Neither copy succeeded: no USB drive was found and the office upload either was not
            /// attempted or threw an SqlException.
            /// </summary>
            Failed,              
            /// <summary>
            /// The USB copy was made and the office upload was not attempted because no internet
            /// connection was detected.
            /// </summary>
            USBOnly,              
            /// <summary>
            /// Only the office upload went through; no USB drive was attached.
            /// </summary>
            InternetOnly,         
            /// <summary>
            /// Both the USB copy and the office upload completed.
            /// </summary>
            BothUsbAndInternet,   
            /// <summary>
            /// The USB copy was made, but the office upload threw an SqlException.
            /// </summary>
            UsbOKAndInternetFailed
        }

        /// <summary>
        /// Runs before a program update. It stores the current version and an updating flag, then
        /// releases the GNSS rover and the Cyrerex client so they do not hold resources during the
        /// update.
        /// </summary>
        public static void KillProcessesAndStoreRightValuesOnUpdate(MainMenuForm mainMenuForm, Version version)
        {
            // The version and the updating flag are written first, so they are stored even if
            // releasing the rover or the client below fails.
            mainMenuForm.ex.StoreAssemblyVersionBeforeUpgrading(version);
            mainMenuForm.ex.StoreTryingToUpdateProgram(true);
            // The rover is released only in a GPS mode with the ZalriVia_GNSS brand; other
            // receivers and non-GPS modes skip both the disposal and the pause.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) && (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS))
            {
                mainMenuForm.GnssController.rover.Dispose();
                // Blocks the calling thread for 3000 milliseconds after the rover is disposed,
                // before the Cyrerex client is handled.
                Thread.Sleep(0xbb8);
            }
            try
            {
                // Errors while disposing the Cyrerex client are ignored so that the update can go
                // ahead.
                if (mainMenuForm.CyrerexClient)
                {
                    Cyrerex.CyrerexClient.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Downloads the plan bytes for projectID from the office and writes them to the temporary
        /// store path for fileName plus fileExtension; fileExtension is appended as given, so it
        /// must carry its own dot.
        /// </summary>
        public static void WriteProjectFileToLocalStoreFromInternet(string fileName, string fileExtension, long projectID, ProgressWatcher progressWatcher)
        {
            var outputfile = UseFulIOMethods.GetTemporaryStorePathDPOffice(fileName, fileExtension);
            // The office read reports on its own watcher (022); its progress is passed on to the one
            // the wait box shows.
            var officeWatcher = new ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher();
            // Each office progress event is rebuilt for the caller's watcher with the third
            // argument fixed at 0; the sequence type is converted through its integer value, so
            // the two enums must keep the same numbering. A null progressWatcher simply drops the
            // events.
            officeWatcher.ProgressChanged += (sender, e) => progressWatcher?.OnProgressChanged(new ProgressWatcherEventArgs(e.PercentageDoneCurrentSequence, e.CurrentSequence, 0, e.TextToAdd, (ProgressWatcherEventArgs.TypeOfSequenceEnum)(int)e.TypeOfSequence));
            // The whole plan is held in memory as one byte array before anything is written to
            // disk.
            var data = SiteOperations.GetPlanFileByteArray(projectID, officeWatcher);
            ZalriVia.Common.Utilities.File.WriteToFile(outputfile, data);
        }

        /// <summary>
        /// Builds ZalriViaFolder + "FilesFromInternet\" + name + extension with no separator added
        /// after ZalriViaFolder, so the path is only correct if that folder text ends with one. For
        /// example, name "Road1" and extension ".xml" give "…FilesFromInternet\Road1.xml".
        /// </summary>
        public static string GetTemporaryStorePathDPOffice(string projectName, string fileExtension)
        {
            return (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "FilesFromInternet" + @"\" + projectName + fileExtension);
        }

        /// <summary>
        /// Returns every line of the file in order, read with Encoding.Default (the system code
        /// page) rather than UTF-8; an empty file gives an empty array, and a missing file throws.
        /// </summary>
        public static string[] GetAllTextFromFile(string filePath)
        {
            ArrayList list = new ArrayList(new string[0]);
            string str = "";
            using (StreamReader reader = new StreamReader(filePath, Encoding.Default))
            {
                while ((str = reader.ReadLine()) != null)
                {
                    list.Add(str);
                }
            }
            return (string[]) list.ToArray(typeof(string));
        }

        /// <summary>
        /// Keeps only the names whose extension is accepted for project import and preserves their
        /// order; the result array is rebuilt one element longer for each match. An empty input
        /// gives an empty array.
        /// </summary>
        public static string[] RemoveUnwantedFilesZalriViaProjects(string[] sIncoming)
        {
            string[] strArray = new string[0];
            string[] strArray2 = new string[0];
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (ValidProjectFileToImportToZalriVia(sIncoming[i]))
                {
                    strArray = new string[strArray2.Length + 1];
                    for (int j = 0; j < strArray2.Length; j++)
                    {
                        strArray[j] = strArray2[j];
                    }
                    strArray[strArray2.Length] = sIncoming[i];
                    strArray2 = strArray;
                }
            }
            return strArray2;
        }

        /// <summary>
        /// Takes the text after the last dot and compares it in upper case against each allowed
        /// ending. For example, "road.Plan.KOF" yields "KOF", which matches "kof"; a name with no
        /// dot is compared as a whole, so a bare "xml" also passes.
        /// </summary>
        private static bool ValidProjectFileToImportToZalriVia(string sFileNameIncoming)
        {
            char[] separator = new char[] { '.' };
            string[] strArray = sFileNameIncoming.Split(separator);
            for (int i = 0; i < sAllowedFileEndingZalriVia.Length; i++)
            {
                if (strArray[strArray.Length - 1].ToUpper() == sAllowedFileEndingZalriVia[i].ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same last-segment test as the project check, against "DPLocXML" and "pcs".
        /// </summary>
        private static bool ValidLocalisationFileToImportToZalriVia(string sFileNameIncoming)
        {
            char[] separator = new char[] { '.' };
            string[] strArray = sFileNameIncoming.Split(separator);
            for (int i = 0; i < sAllowedFileEndingZalriViaLocalisation.Length; i++)
            {
                if (strArray[strArray.Length - 1].ToUpper() == sAllowedFileEndingZalriViaLocalisation[i].ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same last-segment test, against "csv" only.
        /// </summary>
        private static bool ValidCSVFileToImportToZalriVia(string sFileNameIncoming)
        {
            char[] separator = new char[] { '.' };
            string[] strArray = sFileNameIncoming.Split(separator);
            for (int i = 0; i < sAllowedFileEndingZalriViaCSV.Length; i++)
            {
                if (strArray[strArray.Length - 1].ToUpper() == sAllowedFileEndingZalriViaCSV[i].ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows at most one message: if no internet connection is detected, it names the missing
        /// cellular internet; if there is internet but the office is unusable, it names the office;
        /// in every other case nothing is shown.
        /// </summary>
        public static void HandleSqlException(SqlException sqlException, MainMenuForm mainMenuForm)
        {
            if (!GNSSController.IsInternetConnected())
            {
                new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Navigation_None + " " + mainMenuForm.allTextStrings.Cellular_Internet, MessageBoxDP.Buttons.YesAndNo).ShowDialog();
            }
            else if (!UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(mainMenuForm.HasZalriViaOfficeServerConnectionFailed, mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice))
            {
                new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Navigation_None + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice, MessageBoxDP.Buttons.YesAndNo).ShowDialog();
            }
        }

        /// <summary>
        /// Routes an import by file type, testing in this order: line files, then names ending in
        /// "kof" (checked in lower case, so ".KOF" also counts), then everything else. The first
        /// two open a chooser form that leads on to the import form; the rest open the project
        /// import form directly.
        /// </summary>
        public static void ImportZalriViaFiles(string sFileName, string sProjectName, MainMenuForm mainMenuForm, ZalriViaProjectsValues zalriViaProjectsValues, ZalriViaForm callingForm, string[] ProjectFilesOnUSBWithFileEnding, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile, bool toExchangeFiles)
        {
            if (UsefulBoolMethods.IsLineFile(sFileName))
            {
                // The line-file import form is only constructed here; TellThingsHaveBeenChosenForm
                // receives it and is the window actually shown.
                ShowWhenImportingLinfilesForm callingFormToShow = new ShowWhenImportingLinfilesForm(mainMenuForm, zalriViaProjectsValues, ProjectFilesOnUSBWithFileEnding, sProjectName, sourceOfProject, projectID, dateTimeAssociatedWithFile, toExchangeFiles);
                TellThingsHaveBeenChosenForm form_2 = new TellThingsHaveBeenChosenForm(callingForm, callingFormToShow, mainMenuForm, sProjectName, mainMenuForm.allTextStrings.Navigation_Choose)
                {
                    Visible = true
                };
                form_2.Activate();
            }
            else if (sFileName.ToLower().EndsWith("kof"))
            {
                // For a KOF file the project is created before any form opens, named after the
                // file without its extension, with mode LandXML_LineAndPoints and a default
                // dVector3; the background map form then imports into it.
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(Path.GetFileNameWithoutExtension(sFileName), DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, new dVector3(), mainMenuForm, false, sourceOfProject, projectID, dateTimeAssociatedWithFile);
                ShowWhenImportingBackGroundMapForm form3 = new ShowWhenImportingBackGroundMapForm(mainMenuForm, sFileName, ProjectFilesOnUSBWithFileEnding, ToGoToWhenBackPushed.ProjectsForm, ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu, Path.GetFileNameWithoutExtension(sFileName), true);
                TellThingsHaveBeenChosenForm form_4 = new TellThingsHaveBeenChosenForm(callingForm, form3, mainMenuForm, sProjectName, mainMenuForm.allTextStrings.Navigation_Choose)
                {
                    Visible = true
                };
                form_4.Activate();
            }
            else
            {
                new ShowWhenImportingProjectForm(mainMenuForm, sFileName, zalriViaProjectsValues, ProjectFilesOnUSBWithFileEnding, sourceOfProject, projectID, dateTimeAssociatedWithFile, sProjectName, toExchangeFiles) { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Downloads the selected office project and opens the matching import form for it. The
        /// temporary folder is created if absent and then emptied, so only the file fetched now
        /// lies there when its listing is passed on.
        /// </summary>
        public static void ImportZalriViaOfficeFile(PlanClass[] projects, int selectedProject, ZalriViaForm zalriViaForm, ZalriViaProjectsValues zalriViaProjectValues, bool toExchange, bool fromBackGroundMap)
        {
            string tempPath = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "FilesFromInternet";
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            TorlaLin.Forms.SQLWaitMessageBoxZalriVia msgBox;
           
            // Files that cannot be deleted, for example because they are locked, are left in place
            // and the loop moves on.
            foreach (string filePath in Directory.GetFiles(tempPath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                }
            }
            msgBox = new TorlaLin.Forms.SQLWaitMessageBoxZalriVia(zalriViaForm.mainMenuForm);
            // The download runs on a thread-pool thread and reports through the wait box's
            // watcher; ShowDialog blocks here until the box closes, so the code below runs after
            // the box closes and expects the file at the temporary store path.
            ThreadPool.QueueUserWorkItem(new WaitCallback(new SQLHelpClass(projects, selectedProject, zalriViaForm.mainMenuForm).DoSQLWork), msgBox.ProgressWatcher);
            msgBox.ShowDialog();
            try
            {
                if (fromBackGroundMap)
                {
                    // stringToUse is the downloaded file's full path; the EndsWith test is
                    // case-sensitive and needs FileExtension to include the dot.
                    string stringToUse = GetTemporaryStorePathDPOffice(projects[selectedProject].Name, projects[selectedProject].FileExtension);
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(GetTemporaryStorePathDPOffice(projects[selectedProject].Name, projects[selectedProject].FileExtension));
                    // In background-map mode an XML file goes through the project import form with
                    // a fresh ZalriViaProjectsValues flagged as a background map, and returns to
                    // the digging window; any other file type goes straight to the background-map
                    // import form.
                    if (stringToUse.EndsWith(".xml"))
                    {
                        ZalriViaProjectsValues zalriViaProjectValuesLocal = new ZalriViaProjectsValues(fileNameWithoutExtension, zalriViaForm.mainMenuForm, ZalriViaProjectsValues.ToReturnTo.DiggingForm, ToGoToWhenBackPushed.DiggingWindow);
                        zalriViaProjectValuesLocal.UseAsBackGroundMap = true;
                        zalriViaProjectValuesLocal.NameBackGroundMap = Path.GetFileNameWithoutExtension(stringToUse);
                        new ShowWhenImportingProjectForm(zalriViaForm.mainMenuForm, stringToUse, zalriViaProjectValuesLocal, Directory.GetFiles(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "FilesFromInternet"), SourceOfProjectFile.ZalriViaOffice, projects[selectedProject].ID, projects[selectedProject].TimeUploaded.LocalDateTime, zalriViaForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, false) { Visible = true }.Activate();
                    }
                    else
                    {
                        new ShowWhenImportingBackGroundMapForm(zalriViaForm.mainMenuForm, stringToUse, Directory.GetFiles(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "FilesFromInternet"), ToGoToWhenBackPushed.DiggingWindow, ZalriViaProjectsValues.ToReturnTo.DiggingForm, zalriViaForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, false) { Visible = true }.Activate();
                    }
                }
                else
                {
                    // Outside background-map mode the file takes the same path as a USB import,
                    // with the office as source, the project ID and the upload time converted to
                    // local time.
                    ImportZalriViaFiles(GetTemporaryStorePathDPOffice(projects[selectedProject].Name, projects[selectedProject].FileExtension), Path.GetFileNameWithoutExtension(GetTemporaryStorePathDPOffice(projects[selectedProject].Name, projects[selectedProject].FileExtension)), zalriViaForm.mainMenuForm, zalriViaProjectValues, zalriViaForm, Directory.GetFiles(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "FilesFromInternet"), SourceOfProjectFile.ZalriViaOffice, projects[selectedProject].ID, projects[selectedProject].TimeUploaded.LocalDateTime, toExchange);
                }
            }
            catch (SqlException sqlException)
            {
                HandleSqlException(sqlException, zalriViaForm.mainMenuForm);
            }
        }

        /// <summary>
        /// Appends one documentation row to sDirectoryPath + DocumentationFileName (joined without
        /// a separator), creating the folder and, for a new file, a header row first. Returns true
        /// after the row is written and, when active, the point is sent on; any exception in these
        /// steps returns false.
        /// </summary>
        public static bool WriteDocToFile(string sDirectoryPath, string DocumentationFileName, DocumentationStruct documentationStructIncoming, float fBucketHeight, MainMenuForm mainMenuForm)
        {
            try
            {
                string str;
                if (!Directory.Exists(sDirectoryPath))
                {
                    Directory.CreateDirectory(sDirectoryPath);
                }
                string path = sDirectoryPath + DocumentationFileName;
                // The header is written only when the file does not exist yet, so an existing file
                // keeps its first row even if the language or the text strings have changed since.
                if (!File.Exists(path))
                {
                    using (StreamWriter writer = File.CreateText(path))
                    {
                        // The header columns appear in the same order as the data values in the
                        // row below; adding, removing or moving a column means changing both
                        // lines. Category is appended last without the separator helper.
                        str = UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Project_North) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Project_East) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly()) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Documentation_CoordinateStored) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_FixQuality) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Documentation_EnterCalculationCode) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Documentation_EnterCode) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Documentation_EnterRemark) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Machine_Excavator) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Sensor_Bucket) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_Projection) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_Helmert) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_XYZShift) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_Geoide) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_NMEA) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Digging_BucketHeight) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_Longitude) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_Latitude) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Projection_Ellipsoide + " " + mainMenuForm.allTextStrings.Digging_BucketHeight) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_NumberOfSatellites) + UsefulStringMethods.sAddTextToPointDoc(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat, mainMenuForm)) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_CorrectionData) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_ElevationMask) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Project_ProjectName) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_HeadingQuality) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.GPS_Heading) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.String_Type) + UsefulStringMethods.sAddTextToPointDoc(mainMenuForm.allTextStrings.Project_Line) + mainMenuForm.allTextStrings.Documentation_Category;
                        writer.WriteLine(str);
                        writer.Flush();
                    }
                }
                // The file is reopened for appending even when it was just created, so a new file
                // ends with the header followed by this one row.
                using (StreamWriter writer2 = File.AppendText(path))
                {
                    // Coordinates, satellites, DOP, elevation mask, heading values, type and line
                    // number go through ToString, so their text follows the current culture;
                    // fBucketHeight comes from the caller, not from the struct.
                    str = UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.dBucketPos.X.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.dBucketPos.Y.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.dBucketPos.Z.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.dateTimePointStored.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.GPS_FixQuality) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sCalculationCode) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sCode) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sRemark) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sMachineUsed) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sBucketUsed) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sProjection) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sHelmertTransformation) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sXYZShift) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sGeoide) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.sTypeOfNmea) + UsefulStringMethods.sAddTextToPointDoc(fBucketHeight.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.Longitude) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.Latitude) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.EllipsoidalHeight) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.NumberOfSatellites.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.Dop.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.TimeSinceLastCorrection) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.ElevationMask.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.ProjectName) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.HeadingQuality.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.Heading.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.TypeOfDocumentation.ToString()) + UsefulStringMethods.sAddTextToPointDoc(documentationStructIncoming.LineNumber.ToString()) + documentationStructIncoming.Category;
                    writer2.WriteLine(str);
                    writer2.Flush();
                }
                // When the Cyrerex client is active, the point is also sent to it with the
                // current local time rather than the stored point time.
                if (mainMenuForm.CyrerexClient)
                {
                    // Only X, Y, Z, the project name and the code are forwarded; the trailing 0 is
                    // passed as given.
                    dVector3 dBucketPos = documentationStructIncoming.dBucketPos;
                    Cyrerex.CyrerexClient.NewLogPoint(dBucketPos.X, dBucketPos.Y, dBucketPos.Z, System.DateTime.Now, UsefulStringMethods.GetProjectNameCyrerexLogPoint(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), documentationStructIncoming.sCode, 0);
                }
                return true;
            }
            catch (Exception exception)
            {
                exception.ToString();
                return false;
            }
        }

        /// <summary>
        /// Replaces the file completely: any existing file is deleted first, then each element is
        /// written as one line. An empty array leaves an empty file.
        /// </summary>
        private static void WriteAllText(string sPath, string[] allText)
        {
            if (File.Exists(sPath))
            {
                File.Delete(sPath);
            }
            using (StreamWriter writer = File.CreateText(sPath))
            {
                foreach (string str in allText)
                {
                    writer.WriteLine(str);
                }
                writer.Flush();
            }
        }

        /// <summary>
        /// Reads all lines with the StreamReader default encoding, which detects a byte-order mark
        /// and otherwise reads UTF-8, unlike GetAllTextFromFile's system code page.
        /// </summary>
        private static string[] ReadAllText(string sPath)
        {
            List<string> list = new List<string>();
            string str = string.Empty;
            using (StreamReader reader = new StreamReader(sPath))
            {
                while ((str = reader.ReadLine()) != null)
                {
                    list.Add(str);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The error log queued for the office: SyncWithOfficeFromMachineControl.CheckErrorLogAndSendIfNeeded
        /// sends its records the next time the office is reached.
        /// </summary>
        public static string ErrorLogToServerOnStartupPath
        {
            // Path.Combine places the file in a "ZalriVia" subfolder of ZalriViaFolder, the same
            // subfolder as the plain ErrorLog.txt.
            get { return Path.Combine(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder, "ZalriVia", "ErrorLogToBeSentToServer.txt"); }
        }

        /// <summary>The plain error log (a time, the version and the error, then two blank lines, per entry).</summary>
        public static string ErrorLogPath
        {
            get { return Path.Combine(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder, "ZalriVia", "ErrorLog.txt"); }
        }

        /// <summary>
        /// Reports only whether the file exists; an empty file still counts as present.
        /// </summary>
        public static bool ErrorLogToServerOnStartupExists()
        {
            return File.Exists(ErrorLogToServerOnStartupPath);
        }

        public static string[] GetAllInfoFromErrorLogToServerOnStartup()
        {
            // Returns the raw lines, marker lines included, read with the system code page.
            return GetAllTextFromFile(ErrorLogToServerOnStartupPath);
        }

        /// <summary>
        /// Resets the server error log to an empty file. All failures are swallowed.
        /// </summary>
        public static void DeleteAndCreateErrorLogToServerOnStartup()
        {
            try
            {
                string sFilePath = ErrorLogToServerOnStartupPath;
                // The subfolder is created first, because CreateText fails when the directory is
                // missing.
                Directory.CreateDirectory(Path.GetDirectoryName(sFilePath));
                if (File.Exists(sFilePath))
                {
                    File.Delete(sFilePath);
                }
                // The empty using closes the stream at once, so the new file is not held open.
                using (File.CreateText(sFilePath)) { }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the lines back as the whole server error log (the records an upload did not take).
        /// </summary>
        public static void ReplaceErrorLogToServerOnStartup(IEnumerable<string> lines)
        {
            // Unlike the reset above, failures here are not caught and reach the caller;
            // WriteAllLines overwrites any existing content.
            string sFilePath = ErrorLogToServerOnStartupPath;
            Directory.CreateDirectory(Path.GetDirectoryName(sFilePath));
            File.WriteAllLines(sFilePath, lines);
        }

        /// <summary>
        /// Serialises the two appends in WriteErrorLogRecord, so records from different threads do
        /// not interleave in either file.
        /// </summary>
        private static readonly object errorLogLock = new object();

        /// <summary>
        /// Writes an error to two files. The first queues a record for the office in the marker
        /// lines CheckErrorLogAndSendIfNeeded reads (StartType..EndType, StartMessage..EndMessage,
        /// StartStackTrace..EndStackTrace, the inner exception's three, StartVersion..EndVersion,
        /// StartCoordinatorSerial..EndCoordinatorSerial, then EndLog); the second is the plain
        /// ErrorLog.txt. A text error has the type "Message" and no stack.
        /// </summary>
        public static void WriteExceptionLogToDisk(string sException, string sFullAssemblyVersion, string coordinatorSerial)
        {
            // The message doubles as the plain-log text, and the stack field is written as an
            // empty field.
            WriteErrorLogRecord("Message", sException, string.Empty, null, sFullAssemblyVersion, coordinatorSerial, sException);
        }

        /// <summary>The same for an exception: its type, message and stack, and those of its inner exception.</summary>
        public static void WriteExceptionLogToDisk(Exception exception, string sFullAssemblyVersion, string coordinatorSerial)
        {
            // A null exception is logged as a text error carrying "(no exception)", so the call
            // never throws on null.
            if (exception == null)
            {
                WriteExceptionLogToDisk("(no exception)", sFullAssemblyVersion, coordinatorSerial);
                return;
            }
            // The plain log gets exception.ToString(), which carries the full chain; the marker
            // record holds only the outer exception and its direct inner exception.
            WriteErrorLogRecord(exception.GetType().ToString(), exception.Message, exception.StackTrace, exception.InnerException,
                sFullAssemblyVersion, coordinatorSerial, exception.ToString());
        }

        private static void WriteErrorLogRecord(string type, string message, string stackTrace, Exception inner,
            string version, string coordinatorSerial, string plainText)
        {
            var record = new List<string>();
            // Each field is written as "Start<name>", the value's lines, then "End<name>"; a null
            // value gives an empty line between the two markers.
            Action<string, string> field = (name, value) =>
            {
                record.Add("Start" + name);
                // a line that reads as a marker would end the field early
                foreach (string line in (value ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
                {
                    // For example, a message line "End of stream" is stored as " End of stream".
                    // Lines are split after turning CRLF into LF, so a lone CR remains inside a
                    // line.
                    record.Add(line.StartsWith("Start") || line.StartsWith("End") ? " " + line : line);
                }
                record.Add("End" + name);
            };
            field("Type", type);
            field("Message", message);
            field("StackTrace", stackTrace);
            // The three inner fields are written only when there is an inner exception, so a
            // reader must treat them as optional.
            if (inner != null)
            {
                field("InnerExceptionType", inner.GetType().ToString());
                field("InnerExceptionMessage", inner.Message);
                field("InnerExceptionStackTrace", inner.StackTrace);
            }
            field("Version", version);
            field("CoordinatorSerial", coordinatorSerial);
            // EndLog closes the record; several records can be appended one after another in the
            // same file.
            record.Add("EndLog");

            lock (errorLogLock)
            {
                // The directory is created inside the lock, before the first append, since
                // AppendAllLines needs it to exist.
                Directory.CreateDirectory(Path.GetDirectoryName(ErrorLogToServerOnStartupPath));
                File.AppendAllLines(ErrorLogToServerOnStartupPath, record);
                using (StreamWriter writer2 = File.AppendText(ErrorLogPath))
                {
                    // Each plain entry starts with the version and the local time, then the text,
                    // then two blank lines that separate it from the next entry.
                    writer2.WriteLine(version + " " + DateTime.Now.ToString());
                    writer2.WriteLine(plainText);
                    writer2.WriteLine();
                    writer2.WriteLine();
                    writer2.Flush();
                }
            }
        }

        /// <summary>
        /// A short beep of the computer's own speaker (the digging windows beep each timer tick near
        /// the target, besides the external beeper on the serial port's RTS line). computerType names
        /// the computer the program runs on; every type beeps alike. Where there is no speaker or
        /// console (not Windows, a service) nothing sounds.
        /// </summary>
        public static void InternalComputerMessageBeep(int durationMilliseconds, string computerType)
        {
            const int frequencyHertz = 2000;
            // Zero or negative durations and non-Windows platforms return before any beep is
            // attempted; computerType is not read.
            if (durationMilliseconds <= 0 || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            try
            {
                // The tone is fixed at 2000 Hz; Console.Beep blocks the calling thread for the
                // whole duration.
                Console.Beep(frequencyHertz, durationMilliseconds);
            }
            catch (Exception)
            {
                // no speaker: the beep is left out
            }
        }

        /// <summary>
        /// Appends the message and then the current local time on the next line, so each entry is
        /// two lines with its time after the text.
        /// </summary>
        public static void WriteDebugLogToDisk(string message)
        {
            String path = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.FilePath();
            // Creates the log file's parent folder when missing, so the first call works on a
            // fresh installation.
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
            }
            using (StreamWriter writer = File.AppendText(path))
            {
                writer.WriteLine(message);
                writer.WriteLine(DateTime.Now.ToString());
                writer.Flush();
            }
        }

        /// <summary>
        /// Strips every backslash from the name, then wraps it as "\name_serial\". For example,
        /// "\ZalriVia_Backup\" with serial "42" gives "\ZalriVia_Backup_42\". Callers concatenate
        /// the result directly onto a drive or folder path.
        /// </summary>
        public static string GetBackUpFolderName(string sFolderName, string sCoordinatorSerial)
        {
            // Removing every backslash also removes any inside the name, so the result is always a
            // single folder level.
            string str = sFolderName.Replace(@"\", "");
            str = @"\" + str + "_" + sCoordinatorSerial + @"\";
            return str;
        }

        /// <summary>
        /// Adds the byte lengths of all files under the directory, recursing into subfolders first;
        /// the caller must set size before the call, since it is only added to. Unreadable folders
        /// make the enumeration throw.
        /// </summary>
        public static void GetDirectorySize(string directory, ref double size)
        {
            foreach (string str in Directory.GetDirectories(directory))
            {
                GetDirectorySize(str, ref size);
            }
            foreach (FileInfo info in new DirectoryInfo(directory).GetFiles())
            {
                size += info.Length;
            }
        }

        public static string[] GetAllBackUpFolders(string sUSBpath)
        {
            // Only direct subfolders of sUSBpath are checked; nested backups are not found.
            string[] directories = Directory.GetDirectories(sUSBpath);
            ArrayList list = new ArrayList(new string[0]);
            for (int i = 0; i < directories.Length; i++)
            {
                // The match is a substring test on the full path, so any folder whose path
                // contains "ZalriVia_Backup" is returned.
                if (UsefulStringMethods.Contains(directories[i], @"\ZalriVia_Backup\".Replace(@"\", "")))
                {
                    list.Add(directories[i]);
                }
            }
            return (string[]) list.ToArray(typeof(string));
        }

        /// <summary>
        /// Returns every file path under sourceFolder: the folder's own files first, then each
        /// subfolder's files depth-first. A missing folder gives an empty array rather than an
        /// exception.
        /// </summary>
        public static string[] GetAllFilesPathOnUSB(string sourceFolder)
        {
            ArrayList list = new ArrayList();
            if (!Directory.Exists(sourceFolder))
            {
                return (string[]) list.ToArray(typeof(string));
            }
            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string str in files)
            {
                list.Add(str);
            }
            string[] directories = Directory.GetDirectories(sourceFolder);
            foreach (string str2 in directories)
            {
                foreach (string str3 in GetAllFilesPathOnUSB(str2))
                {
                    list.Add(str3);
                }
            }
            return (string[]) list.ToArray(typeof(string));
        }

        /// <summary>
        /// Copies files, overwriting existing ones, and recurses into subfolders unless
        /// skipSubFolders is set. A missing source copies nothing and still returns true; any
        /// exception returns false and leaves what was already copied in place.
        /// </summary>
        public static bool CopyFolder(string sourceFolder, string destFolder, bool skipSubFolders)
        {
            try
            {
                if (Directory.Exists(sourceFolder))
                {
                    if (!Directory.Exists(destFolder))
                    {
                        Directory.CreateDirectory(destFolder);
                    }
                    foreach (string str in Directory.GetFiles(sourceFolder))
                    {
                        string fileName = Path.GetFileName(str);
                        string destFileName = Path.Combine(destFolder, fileName);

                        File.Copy(str, destFileName, true);
                    }
                    if (!skipSubFolders)
                    {
                        foreach (string str3 in Directory.GetDirectories(sourceFolder))
                        {
                            // The backup and isolation folders are left out by exact string
                            // comparison with the StartupPaths values, so a path differing only in
                            // case or a trailing separator is still copied.
                            if (!str3.Equals(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.BackupFolder) && !str3.Equals(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsolationFolder))
                            {
                                string str4 = Path.GetFileName(str3);
                                string str5 = Path.Combine(destFolder, str4);
                                // The same skip flag is passed down, and the two excluded folders
                                // are tested again at every level.
                                CopyFolder(str3, str5, skipSubFolders);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Moves ZalriViaFolder\sRestOfPath + file up to ZalriViaFolder\file, with the parts joined
        /// as given; nothing happens if the source is missing.
        /// </summary>
        public static void MoveAndReplaceFile(string sFileNameToCopy, string sRestOfPath)
        {
            string str = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Any platform other than Win32NT stops here with an exception, before any file is
                // touched.
                throw new InvalidEnumArgumentException("Unexpected operating system detected.");
            }
            if (File.Exists(str + @"\" + sRestOfPath + sFileNameToCopy))
            {
                // The target is deleted first because File.Move throws when the destination
                // already exists.
                if (File.Exists(str + @"\" + sFileNameToCopy))
                {
                    File.Delete(str + @"\" + sFileNameToCopy);
                }
                File.Move(str + @"\" + sRestOfPath + sFileNameToCopy, str + @"\" + sFileNameToCopy);
            }
        }

        /// <summary>
        /// Writes one protocol file per machine name into sPath\ZalriVia_Verification\, overwriting
        /// an earlier one, and then exports the machines XML beside it. Errors are logged, not
        /// thrown.
        /// </summary>
        public static void WriteVerificationProtocol(string sMachineName, dVector3[] dOriginalCoordinates, dVector3[] dMachineCoordinates, dVector3[] dDeltaValues, string sPath, MainMenuForm mainMenuFormIncoming)
        {
            try
            {
                sMachineName = UsefulStringMethods.GetOnlyMachineNames(sMachineName);
                if (!System.IO.Directory.Exists(sPath + @"\ZalriVia_Verification\"))
                {
                    System.IO.Directory.CreateDirectory(sPath + @"\ZalriVia_Verification\");
                }
                using (StreamWriter writer = File.CreateText(sPath + @"\ZalriVia_Verification\" + sMachineName + ".txt"))
                {
                    // Every column is padded by ReturnMinLengthString to at least 14 characters;
                    // the last three headers start with the character of code 916.
                    writer.WriteLine(UsefulStringMethods.ReturnMinLengthString(mainMenuFormIncoming.allTextStrings.GPS_Rod + " X;", 14) + UsefulStringMethods.ReturnMinLengthString(mainMenuFormIncoming.allTextStrings.GPS_Rod + " Y;", 14) + UsefulStringMethods.ReturnMinLengthString(mainMenuFormIncoming.allTextStrings.GPS_Rod + " Z;", 14) + UsefulStringMethods.ReturnMinLengthString(mainMenuFormIncoming.allTextStrings.Machine_Excavator + " X;", 14) + UsefulStringMethods.ReturnMinLengthString(mainMenuFormIncoming.allTextStrings.Machine_Excavator + " Y;", 14) + UsefulStringMethods.ReturnMinLengthString(mainMenuFormIncoming.allTextStrings.Machine_Excavator + " Z;", 14) + UsefulStringMethods.ReturnMinLengthString(System.Convert.ToChar(916).ToString() + "X;", 14) + UsefulStringMethods.ReturnMinLengthString(System.Convert.ToChar(916).ToString() + "Y;", 14) + UsefulStringMethods.ReturnMinLengthString(System.Convert.ToChar(916).ToString() + "Z;", 14));
                    // The loop runs over dOriginalCoordinates, so dMachineCoordinates and
                    // dDeltaValues must be at least as long; a shorter array throws, and the
                    // exception is logged.
                    for (int i = 0; i < dOriginalCoordinates.Length; i++)
                    {
                        // Each value is rounded to three decimals and followed by a semicolon
                        // before padding; for example 512.34567 becomes "512.346;".
                        writer.WriteLine(UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dOriginalCoordinates[i].X, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dOriginalCoordinates[i].Y, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dOriginalCoordinates[i].Z, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dMachineCoordinates[i].X, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dMachineCoordinates[i].Y, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dMachineCoordinates[i].Z, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dDeltaValues[i].X, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dDeltaValues[i].Y, 3).ToString() + ";", 14) + UsefulStringMethods.ReturnMinLengthString(System.Math.Round(dDeltaValues[i].Z, 3).ToString() + ";", 14));
                    }
                    writer.Flush();
                }
                ZalriVia.DataMigration.KitsXMLExportImport.WriteMachines(mainMenuFormIncoming, sPath + @"\ZalriVia_Verification\" + "ZalriVia_Machines_" + mainMenuFormIncoming.CoordinatorId + ".xml");
            }
            catch (Exception exception)
            {
                ExceptionLogger.LogToFile(exception);
            }
        }

        /// <summary>
        /// The same for a user as the business entities hold it (company and user ID are what the
        /// backup uses).
        /// </summary>
        public static BackupResult TakeBackupUSBIfConnectedAndLocalMachine(MainMenuForm mainMenuForm, ZalriVia.Business.Entities.UserClass userToUse, dVector3[] errorArray)
        {
            // Only CompanyID and ID are copied across; a null user stays null and is then replaced
            // with a default by the overload below.
            UserClass user = userToUse == null ? null : new UserClass { CompanyID = userToUse.CompanyID, ID = userToUse.ID };
            return TakeBackupUSBIfConnectedAndLocalMachine(mainMenuForm, user, errorArray);
        }

        /// <summary>
        /// Records the coordinate check when errors are given, copies the backup to a USB drive if
        /// one is attached, rebuilds the local backup folder, and uploads its files to the office
        /// when internet is present. For example, USB attached and upload done gives
        /// BothUsbAndInternet; no USB and no internet gives Failed.
        /// </summary>
        public static BackupResult TakeBackupUSBIfConnectedAndLocalMachine(MainMenuForm mainMenuForm, UserClass userToUse, dVector3[] errorArray)
        {
            BackupResult result = BackupResult.Failed;
            string sNameOfUsbDrive = string.Empty;

            // Zero IDs are replaced with 2 for the company and 1 for the user; when a user object
            // is passed, these defaults are written into the caller's object.
            if (userToUse == null)
            {
                userToUse = new UserClass();
            }
            if (userToUse.CompanyID == 0)
            {
                userToUse.CompanyID = 2;
            }
            if (userToUse.ID == 0)
            {
                userToUse.ID = 1;
            }
            // An empty errorArray skips the coordinate check; a null errorArray would throw here,
            // before any backup.
            if (errorArray.Length != 0)
            {
                CoordinateControlClass coordinateControlClass = new CoordinateControlClass();
                coordinateControlClass.MachineName = mainMenuForm.ex.GetCurrentExcavatorName;
                // The check time is stored in UTC, unlike the local times used in the logs.
                coordinateControlClass.TimeTaken = new RentaDex.TimeDP.DateTimeDP(System.DateTime.Now.ToUniversalTime());
                coordinateControlClass.XDifference = new double[errorArray.Length];
                coordinateControlClass.YDifference = new double[errorArray.Length];
                coordinateControlClass.ZDifference = new double[errorArray.Length];
                coordinateControlClass.User = userToUse;
                for (int i = 0; i < coordinateControlClass.XDifference.Length; i++)
                {
                    coordinateControlClass.XDifference[i] = errorArray[i].X;
                    coordinateControlClass.YDifference[i] = errorArray[i].Y;
                    coordinateControlClass.ZDifference[i] = errorArray[i].Z;
                }
                mainMenuForm.ex.AddToCoordinateCheck(coordinateControlClass);
            }

            string sUSBpath = string.Empty;
            bool isConnected = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath);
            string backupFolder = String.Empty;

            // The USB copy includes subfolders and the shared folder; its success is not checked,
            // so USBOnly is set once a drive is found.
            if (isConnected)
            {
                TakeBackupToFolder(sUSBpath, mainMenuForm, false);
                result = BackupResult.USBOnly;
            }

            // Take Internet backup:
            sNameOfUsbDrive = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder;
            // First delete all previous backups:
            DeleteAllPreviousLocalBackups(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder);
            // skipSubFolders is true, so the local backup holds only top-level files of the
            // machine folder, and only those are uploaded.
            backupFolder = TakeBackupToFolder(sNameOfUsbDrive, mainMenuForm, true);
            List<string> fullFileNameList = new List<string>();
            List<string> fileNameList = new List<string>();
            // First collect all files to backup:
            string[] stringArrayAllFiles = Directory.GetFiles(backupFolder);
            for (int i = 0; i < stringArrayAllFiles.Length; i++)
            {
                // Files whose names contain "errorlog" in any case are left out of the upload.
                if (!UsefulStringMethods.Contains(stringArrayAllFiles[i].ToLower(), "errorlog"))
                {
                    fullFileNameList.Add(stringArrayAllFiles[i]);
                    // The upload name is the path with the backup folder prefix removed, that is
                    // the file name alone.
                    fileNameList.Add(stringArrayAllFiles[i].Replace(backupFolder, string.Empty));
                }
            }
            // Write backups to internet
            try 
            {
                // Without a detected internet connection no upload is tried, and the result stays
                // USBOnly or Failed.
                if (GNSSController.IsInternetConnected())
                {
                    using (SqlConnection dPOfficeConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                    {
                        // The failure flag is set from the open attempt, and TakeBackup is then
                        // called with the same connection either way.
                        mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !OpenSQLOfficeConnectionSuccess(dPOfficeConnection);
                        // The MAC address, with its colons removed, is parsed as a base-16 number
                        // to give the machine's 64-bit identifier.
                        BackupOperations.TakeBackup(userToUse.CompanyID, userToUse.ID, System.Convert.ToInt64(Computer.MacAddress.Replace(":", string.Empty), 16), fullFileNameList.ToArray(), fileNameList.ToArray(), dPOfficeConnection,true);
                        if (result == BackupResult.USBOnly)
                        {
                            result = BackupResult.BothUsbAndInternet;
                        }
                        else
                        {
                            result = BackupResult.InternetOnly;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                if (result == BackupResult.USBOnly)
                {
                    result = BackupResult.UsbOKAndInternetFailed;
                }
                else
                {
                    result = BackupResult.Failed;
                }
            }
            return result;
            }

        /// <summary>
        /// Recursively deletes every immediate subfolder whose path contains "ZalriVia_Backup". Any
        /// folder matching that text is removed, not only this machine's own backup.
        /// </summary>
        private static void DeleteAllPreviousLocalBackups(string directory)
        {
            // Only immediate subfolders of the given directory are checked.
            string[] stringArray = Directory.GetDirectories(directory);
            for (int i = 0; i < stringArray.Length; i++)
            {
                if (UsefulStringMethods.Contains(stringArray[i], @"\ZalriVia_Backup\".Replace(@"\", string.Empty)))
                {
                    Directory.Delete(stringArray[i], true);
                }
            }
        }

        /// <summary>
        /// Copies the machine's top-level folder into
        /// "&lt;drive&gt;\ZalriVia_Backup_&lt;CoordinatorId&gt;\" and returns that path. The
        /// machines XML is written only if the last copy step reported success.
        /// </summary>
        public static string TakeBackupToFolder(string sNameOfUSBDrive, MainMenuForm mainMenuForm, bool skipSubFolders)
        {
            bool flag = false;
            string folder = string.Empty;
            // With drive "E:" and coordinator "123", the result is "E:\ZalriVia_Backup_123\".
            folder = sNameOfUSBDrive + GetBackUpFolderName(@"\ZalriVia_Backup\", mainMenuForm.CoordinatorId);
            // The copy target is built the same way as folder above, so both name the same place.
            flag = CopyFolder(mainMenuForm.ex.GetTopLevelFolderPath, sNameOfUSBDrive + GetBackUpFolderName(@"\ZalriVia_Backup\", mainMenuForm.CoordinatorId), skipSubFolders);

            // The shared folder is copied only for the full (USB) backup; its result replaces the
            // earlier one in flag.
            if (Directory.Exists(Cyrerex.CyrerexClient.SharedFolder) && (!skipSubFolders))
            {
                flag = CopyFolder(Cyrerex.CyrerexClient.SharedFolder, folder + @"Shared\", skipSubFolders);
            }

            // A failed copy skips the machines XML but still returns the folder path, which the
            // caller then lists.
            if (flag)
            {
                ZalriVia.DataMigration.KitsXMLExportImport.WriteMachines(mainMenuForm, folder + @"\ZalriVia_Machines_" + mainMenuForm.CoordinatorId + ".xml");
            }
            return folder;
        }

        public static void TakeSettingsDatBackup()
        {
            // Creates the backup's folder if needed, then overwrites the backup with the current
            // settings file; when no settings file exists, no copy is made.
            string directoryName = Path.GetDirectoryName(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDatBackup);
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            if (File.Exists(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDat))
            {
                File.Copy(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDat, ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDatBackup, true);
            }
        }

        /// <summary>
        /// Removes the last documented point from the file and rewrites it; nothing happens if the
        /// folder or file is missing or the file holds at most one line, so the header row is never
        /// removed.
        /// </summary>
        public static void DeleteLastLogPoint(string sDocumentationFolderPath, string sLocalFileName)
        {
            if (Directory.Exists(sDocumentationFolderPath))
            {
                string path = sDocumentationFolderPath + sLocalFileName;
                if (File.Exists(path))
                {
                    List<string> list = new List<string>();
                    list.AddRange(ReadAllText(path));
                    if (list.Count > 1)
                    {
                        int numOfStringsAtPoint = 0;
                        // The last line is examined; a single coordinate takes one line, while
                        // other types report through numOfStringsAtPoint how many trailing lines
                        // belong to the point.
                        if (DocumentationClass.GetTypeOfDocumentation(list, list.Count - 1, ref numOfStringsAtPoint) == ClassDefinitions.CodeListClass.TypeOfDocumentation.SingleCoordinate)
                        {
                            if (list.Count > 0)
                            {
                                list.RemoveAt(list.Count - 1);
                            }
                        }
                        else
                        {
                            // Each removal checks the count, so a reported line count larger than
                            // the list cannot remove past its start.
                            for (int i = 0; i < numOfStringsAtPoint; i++)
                            {
                                if (list.Count > 0)
                                {
                                    list.RemoveAt(list.Count - 1);
                                }
                            }
                        }
                        // The whole file is rewritten through WriteAllText, which deletes it
                        // first.
                        WriteAllText(path, list.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Same filter as RemoveUnwantedFilesZalriViaProjects, using the localisation extensions.
        /// </summary>
        public static string[] RemoveUnwantedFilesZalriViaLocalisationFiles(string[] sIncoming)
        {
            string[] array = new string[0];
            string[] localisationFiles = new string[0];
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (UseFulIOMethods.ValidLocalisationFileToImportToZalriVia(sIncoming[i]))
                {
                    array = new string[localisationFiles.Length + 1];
                    for (int j = 0; j < localisationFiles.Length; j++)
                    {
                        array[j] = localisationFiles[j];
                    }
                    array[localisationFiles.Length] = sIncoming[i];
                    localisationFiles = array;
                }
            }
            return localisationFiles;
        }

        /// <summary>
        /// Same filter as RemoveUnwantedFilesZalriViaProjects, keeping only names that end in
        /// "csv".
        /// </summary>
        public static string[] RemoveUnwantedFilesZalriViaCSVFiles(string[] sIncoming)
        {
            string[] array = new string[0];
            string[] csvFiles = new string[0];
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (UseFulIOMethods.ValidCSVFileToImportToZalriVia(sIncoming[i]))
                {
                    array = new string[csvFiles.Length + 1];
                    for (int j = 0; j < csvFiles.Length; j++)
                    {
                        array[j] = csvFiles[j];
                    }
                    array[csvFiles.Length] = sIncoming[i];
                    csvFiles = array;
                }
            }
            return csvFiles;
        }

        /// <summary>
        /// Returns whether Open succeeded; any exception is swallowed. The caller keeps ownership
        /// of the connection and must dispose it.
        /// </summary>
        public static bool OpenSQLOfficeConnectionSuccess(SqlConnection dPOfficeConnection)
        {
            try
            {
                dPOfficeConnection.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Restores the settings file from the backup, if one exists, overwriting the current file,
        /// and then leaves an empty marker file recording that the restore was tried.
        /// </summary>
        public static void CopyInZalriViaDatBackup()
        {
            if (File.Exists(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDatBackup))
            {
                File.Copy(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDatBackup, ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDat, true);
                using (File.CreateText(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaSettingsDatBackupTried)) { }
            }
        }

        /// <summary>
        /// FontClass draws every text in FontName when it is set. Korean needs a face with Hangul,
        /// so the first installed one of the usual Korean faces is chosen; the other languages
        /// draw in the generic sans-serif face.
        /// </summary>
        public static void LoadFontWhenNecessary(AvailableLanguages language)
        {
            // The name is cleared on every call, so switching from Korean back to another language
            // returns to the generic face.
            FontClass.FontName = string.Empty;
            if (language != AvailableLanguages.Korean)
                return;
            // The faces are tried in this order, and the first one installed is used.
            string[] koreanFaces = { "Malgun Gothic", "Gulim", "Dotum", "NanumGothic", "Noto Sans CJK KR", "UnDotum", "Baekmuk Gulim" };
            using (System.Drawing.Text.InstalledFontCollection installed = new System.Drawing.Text.InstalledFontCollection())
            {
                foreach (string face in koreanFaces)
                {
                    // Family names are compared exactly, so case and spelling must match the
                    // installed name.
                    if (Array.Exists(installed.Families, family => family.Name == face))
                    {
                        // FontAdded is set only when a face is found; if none of the faces is
                        // installed, FontName stays empty and the generic face is used.
                        FontClass.FontName = face;
                        FontClass.FontAdded = face;
                        return;
                    }
                }
            }
        }
    }
}
