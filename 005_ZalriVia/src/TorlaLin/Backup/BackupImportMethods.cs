/*
 * Runs the USB backup, restore and program-update jobs on worker threads, and scans an attached
 * USB drive for excavator, project, localisation, background map, geoid and CSV files. The three
 * job methods take a BackupImport_Input as their object argument. Each first reports an all-false
 * WorkerThreadException_BackupImport to the supervisor, then reports any error flags or output and
 * calls the matching ExitConfirmed method. The scan methods report through ref parameters instead:
 * they reset them at the start and swallow exceptions. Program updates go through a helper process
 * started from the USB drive and reached over a localhost TCP socket, with its process id and the
 * socket objects kept in static fields shared by every call.
 */
using ZalriVia;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.DataMigration;
using ZalriVia.DataMigration.Serialization;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import;
using Cyrerex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethodsIO;
using File = System.IO.File;


namespace TorlaLin.Backup
{
    /// <summary>
    /// BackupImportMethods.
    /// </summary>
    public static class BackupImportMethods
    {
        #region Backup/Import

        /// <summary>
        /// System backup.
        /// </summary>
        /// <param name="obj">The object.</param>
        public static void SystemBackUp(object obj)
        {
            // The current thread object is handed to the supervisor with every error, output or
            // exit report from this job.
            object currentThread = Thread.CurrentThread;

            // The cast sits outside the try, so an argument of the wrong type throws
            // InvalidCastException here and nothing is reported to the supervisor.
            var oBackupImportInput = (BackupImport_Input)obj;
            string sUSBpath = "";
            try
            {
                // clear thread error
                var oWorkerThreadException = new WorkerThreadException_BackupImport(false,
                    false,
                    false,
                    false,
                    false);
                oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oWorkerThreadException);

                // IsUSBDriveAttached fills sUSBpath by reference; the path is used only inside
                // this branch.
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    bool bResult = false;
                    string sFullBackUpPath = string.Empty;

                    // The backup target is the USB root joined with a folder name that
                    // GetBackUpFolderName builds from the backup folder name and the coordinator
                    // id.
                    sFullBackUpPath = sUSBpath +
                                    UseFulIOMethods.GetBackUpFolderName("\\ZalriVia_Backup\\",
                                        oBackupImportInput.GetMainMenuForm.CoordinatorId);

                    // Copies the whole top-level data folder into that target, creating it if
                    // needed and overwriting files of the same name already on the drive.
                    bResult = CopyFolder(oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath,
                        sUSBpath + UseFulIOMethods.GetBackUpFolderName("\\ZalriVia_Backup\\",
                            oBackupImportInput.GetMainMenuForm.CoordinatorId));

                    if (Directory.Exists(CyrerexClient.SharedFolder))
                    {
                        // CopyFolder is evaluated before the &&, so the shared folder is copied
                        // even when the first copy failed, while a failure of either copy leaves
                        // bResult false.
                        bResult = CopyFolder(CyrerexClient.SharedFolder, sFullBackUpPath + "Shared" + @"\") && bResult;
                    }

                    if (bResult)
                    {
                        // The machines XML is written next to the copied data only after both
                        // copies succeed, named with the coordinator id: coordinator 7 gives
                        // ZalriVia_Machines_7.xml.
                        KitsXMLExportImport.WriteMachines(oBackupImportInput.GetMainMenuForm, sFullBackUpPath + "\\ZalriVia_Machines_" + 
                            oBackupImportInput.GetMainMenuForm.CoordinatorId + ".xml");
                        oBackupImportInput.backupImportSupervisor.SystemBackup_ExitConfirmed();
                    }
                    else
                    {
                        // A failed copy raises only the backup flag, the first constructor
                        // argument; files that were already copied stay on the drive.
                        WorkerThreadException_BackupImport oExtraWorkerThreadException = new WorkerThreadException_BackupImport(true,
                            false,
                            false,
                            false,
                            false);
                        oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);

                        oBackupImportInput.backupImportSupervisor.SystemBackup_ExitConfirmed();
                    }
                }
                else    // detected no attached disk
                {
                    // With no drive attached, only the no-attached-USB flag, the fourth argument,
                    // is raised.
                    WorkerThreadException_BackupImport oExtraWorkerThreadException = new WorkerThreadException_BackupImport(false,
                            false,
                            false,
                            true,
                            false);
                    oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);

                    oBackupImportInput.backupImportSupervisor.SystemBackup_ExitConfirmed();
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from WriteMachines, ends in the backup flag and an
                // exit confirmation.
                e.ToString();

                WorkerThreadException_BackupImport oExtraWorkerThreadException = new WorkerThreadException_BackupImport(true,
                        false,
                        false,
                        false,
                        false);
                oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);

                oBackupImportInput.backupImportSupervisor.SystemBackup_ExitConfirmed();
            }
        }

        /// <summary>
        /// Import system.
        /// </summary>
        /// <param name="obj">The object.</param>
        public static void ImportSystem(object obj)
        {
            object currentThread = Thread.CurrentThread;

            BackupImport_Input oBackupImportInput = (BackupImport_Input)obj;
            string sUSBpath = "";
            try
            {
                // clear thread error
                WorkerThreadException_BackupImport oExtraWorkerThreadException = new WorkerThreadException_BackupImport(false,
                    false,
                    false,
                    false,
                    false);
                oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);

                // Without an attached drive, the no-attached-USB flag is raised and nothing on
                // disk is touched.
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    // The restore goes ahead only if the settings file named by the main form
                    // exists directly in the backup folder at the USB root; otherwise the
                    // files-not-valid flag, the third argument, is raised.
                    if (File.Exists(sUSBpath + 
                        "\\ZalriVia_Backup\\" + 
                        oBackupImportInput.GetMainMenuForm.ex.ZalriViaSettingsFileName))
                    {
                        // just to test if we catch if computer os is full, we rename the folder instead of deleting it with all its contents
                        if (Directory.Exists(oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "eriksTest"))
                        {
                            // Directory.Move throws when its destination exists, so a renamed
                            // folder left by an earlier import is deleted first.
                            Directory.Delete(oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "eriksTest", true);
                        }
                        // The live data folder is renamed to a sibling with a fixed suffix, so it
                        // can be put back if the copy fails. TrimEnd removes a trailing backslash
                        // so the suffix joins the folder name itself: C:\Data\ becomes C:\Data
                        // plus the suffix.
                        Directory.Move(oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath,
                            oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "eriksTest");

                        // The whole backup folder, including a Shared subfolder and machines XML
                        // if present, is copied into the top-level path. That path no longer
                        // exists after the rename, so CopyFolder creates it.
                        if (CopyFolder(sUSBpath + "\\ZalriVia_Backup\\",
                            oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath))
                        {
                            // On success, the renamed old data folder is left in place; the next
                            // import deletes it at the step above.
                            oBackupImportInput.backupImportSupervisor.ImportSystem_ExitConfirmed();
                        }
                        else
                        {
                            // A partly copied folder has to be removed first, because
                            // Directory.Move cannot overwrite an existing destination.
                            if (Directory.Exists(oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath))
                            {
                                Directory.Delete(oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath, true);
                            }
                            // Moves the saved data back under its original name, without the
                            // trailing backslash, and then raises the import flag, the second
                            // argument.
                            Directory.Move(oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "eriksTest",
                                oBackupImportInput.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\'));

                            WorkerThreadException_BackupImport oExtraWorkerThreadException_b = new WorkerThreadException_BackupImport(false,
                                true,
                                false,
                                false,
                                false);
                            oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException_b);
                            oBackupImportInput.backupImportSupervisor.ImportSystem_ExitConfirmed();
                        }
                    }
                    else
                    {
                        WorkerThreadException_BackupImport oWorkerThreadException = new WorkerThreadException_BackupImport(false,
                        false,
                        true,
                        false,
                        false);
                        oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oWorkerThreadException);
                        oBackupImportInput.backupImportSupervisor.ImportSystem_ExitConfirmed();
                    }
                }
                else
                {
                    oExtraWorkerThreadException = new WorkerThreadException_BackupImport(false,
                        false,
                        false,
                        true,
                        false);
                    oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);

                    oBackupImportInput.backupImportSupervisor.ImportSystem_ExitConfirmed();
                }
            }
            catch (Exception e)
            {
                // Any exception, such as one from the rename or from moving the saved folder back,
                // raises the import flag.
                e.ToString();

                WorkerThreadException_BackupImport oExtraWorkerThreadException = new WorkerThreadException_BackupImport(false,
                    true,
                    false,
                    false,
                    false);
                oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);

                oBackupImportInput.backupImportSupervisor.ImportSystem_ExitConfirmed();
            }
        }

        /// <summary>
        /// Copy folder.
        /// </summary>
        /// <param name="sourceFolder">The source folder.</param>
        /// <param name="destFolder">The destination folder.</param>
        /// <returns>The result <see cref="bool"/>.</returns>
        private static bool CopyFolder(string sourceFolder,
            string destFolder)
        {
            // Copies recursively: first the files at this level, then each subfolder through a
            // call to itself. Overwrite is on, so files of the same name in the destination are
            // replaced, and other files there are kept.
            try
            {
                // A missing source is not an error: nothing is created and true is returned.
                if (Directory.Exists(sourceFolder))
                {
                    if (!Directory.Exists(destFolder))
                    {
                        // CreateDirectory also makes any missing parent folders of the
                        // destination.
                        Directory.CreateDirectory(destFolder);
                    }

                    // Only files directly in this folder are copied here; subfolders are handled
                    // by the recursion below.
                    string[] files = Directory.GetFiles(sourceFolder);

                    foreach (string file in files)
                    {
                        string name = Path.GetFileName(file);
                        string dest = Path.Combine(destFolder, name);
                        File.Copy(file, dest, true);
                    }

                    string[] folders = Directory.GetDirectories(sourceFolder);

                    foreach (string folder in folders)
                    {
                        string name = Path.GetFileName(folder);
                        string dest = Path.Combine(destFolder, name);
                        // The first failing subfolder stops the copy and returns false; files and
                        // folders already copied remain.
                        if (!CopyFolder(folder, dest))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                e.ToString();
                // Any IO or access error returns false instead of throwing; this is how
                // SystemBackUp and ImportSystem learn of a failed copy.
                return false;
            }
        }

        /// <summary>
        /// Copy file.
        /// </summary>
        /// <param name="sPathSourceFileName">The sPathSourceFileName.</param>
        /// <param name="sDestinationFileName">The sDestinationFileName.</param>
        /// <returns>The result <see cref="bool"/>.</returns>
        public static bool CopyFile(string sPathSourceFileName,
            string sDestinationFileName)
        {
            // Overwrites an existing destination; every exception, whether IOException or another
            // type, becomes false.
            try
            {
                File.Copy(sPathSourceFileName, sDestinationFileName, true);
                return true;
            }
            catch (IOException e)
            {
                e.ToString();
                return false;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// IsZalriViaProgramUpdateAssistantProcessIDProcessRunning.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        private static bool IsZalriViaProgramUpdateAssistantRunning()
        {
            try
            {
                // Zero is the field's default and means this class has not started a helper in
                // this process.
                if (ZalriViaProgramUpdateAssistantProcessID == 0)
                {
                    return false;
                }
                // GetProcessById throws ArgumentException when no process has that id, and that
                // becomes false; the returned Process object is not kept.
                Process.GetProcessById(ZalriViaProgramUpdateAssistantProcessID);
                return true;
            }
            catch (ArgumentException e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Searches for program updates.
        /// </summary>
        /// <param name="obj">The object.</param>
        public static void SearchForProgramUpdates(object obj)
        {
            object currentThread = Thread.CurrentThread;

            BackupImport_Input oBackupImportInput = (BackupImport_Input)obj;
            string sUSBpath = "";
            try
            {
                // clear WorkerThread exception
                WorkerThreadException_BackupImport oWorkerThreadException = new WorkerThreadException_BackupImport(false,
                    false,
                    false,
                    false,
                    false);
                oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oWorkerThreadException);

                // Without an attached drive, only the no-attached-USB flag is raised and no helper
                // is started.
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    // check if wanted files are on USB stick
                    if (File.Exists(sUSBpath +
                        oBackupImportInput.GetMainMenuForm.ex.GetZalriViaExeSubPath) &&
                        File.Exists(sUSBpath +
                        oBackupImportInput.GetMainMenuForm.ex.GetZalriViaProgramUpdateAssistantExeSubPath) &&
                        File.Exists(sUSBpath +
                        oBackupImportInput.GetMainMenuForm.ex.GetOpenNETCFDllSubPath) &&
                        File.Exists(sUSBpath +
                        oBackupImportInput.GetMainMenuForm.ex.GetCalriLioDllSubPath))
                    {
                        // first start the program "ZalriViaProgramUpdateAssistant.exe"
                        if (!IsZalriViaProgramUpdateAssistantRunning())
                        {
                            // Starts the helper from the USB drive and stores its process id. If
                            // the start fails, the error is swallowed and the TCP steps below then
                            // fail to connect.
                            StartZalriViaProgramUpdateAssistant(sUSBpath + oBackupImportInput.GetMainMenuForm.ex.GetZalriViaProgramUpdateAssistantExeSubPath);
                            // wait three seconds so we are sure the TCP port is getting available
                            Thread.Sleep(3000);
                        }

                        // The handshake runs only when the input asks for the files to be
                        // replaced. Each step must get the exact reply Confirmed before the next
                        // message is sent.
                        if (oBackupImportInput.GetStartToReplaceZalriViaFiles)
                        {
                            // let the update assistant check the files on the USB stick and replace the program files
                            string sReply = TCPConnectSendAndReadReply(
                                "NameOfUSBDriveIs_" + sUSBpath,
                                oBackupImportInput.GetTCPPortNumber);

                            // The first step sends the drive path; a drive path of E: would give
                            // the message NameOfUSBDriveIs_E:. Error strings from the TCP helper,
                            // such as SocketException, never equal Confirmed, so connection
                            // failures land in the else branches.
                            if (sReply == "Confirmed")
                            {
                                sReply = TCPConnectSendAndReadReply(
                                    "AreFilesOnUSBCompatible",
                                    oBackupImportInput.GetTCPPortNumber);

                                // A refused compatibility check raises the files-not-valid flag.
                                if (sReply == "Confirmed")
                                {
                                    sReply = TCPConnectSendAndReadReply(
                                    "StartToReplaceZalriViaFiles",
                                    oBackupImportInput.GetTCPPortNumber);

                                    // The last reply only has to start with the acknowledgement
                                    // text, so trailing content after it is accepted.
                                    if (sReply.StartsWith("ReplaceZalriViaFilesCommandAcknowledged"))
                                    {
                                        // Success is reported as an output object with the
                                        // acknowledgement set, not through the error flags.
                                        BackupImport_Output backupImportOutput = new BackupImport_Output(true);

                                        // The output is handed over before the exit confirmation,
                                        // so the supervisor has the result when the job ends.
                                        oBackupImportInput.backupImportSupervisor.GetBackupImport_Output(currentThread, backupImportOutput);

                                        oBackupImportInput.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                    }
                                    else
                                    {
                                        // A missing acknowledgement raises the no-attached-USB
                                        // flag, the same flag as a refused first step.
                                        oWorkerThreadException = new WorkerThreadException_BackupImport(false,
                                            false,
                                            false,
                                            true,
                                            false);
                                        oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oWorkerThreadException);
                                        oBackupImportInput.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                    }
                                }
                                else
                                {
                                    // A refused compatibility check raises the files-not-valid
                                    // flag, the third argument.
                                    WorkerThreadException_BackupImport oExtraWorkerThreadException = new WorkerThreadException_BackupImport(false,
                                        false,
                                        true,
                                        false,
                                        false);
                                    oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);
                                    oBackupImportInput.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                }
                            }
                            else
                            {
                                oWorkerThreadException = new WorkerThreadException_BackupImport(false,
                                            false,
                                            false,
                                            true,                                   // TCPConnectSendAndReadReply goes wrong
                                            false);
                                oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oWorkerThreadException);
                                oBackupImportInput.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                            }
                        }
                    }
                    else
                    {
                        oWorkerThreadException = new WorkerThreadException_BackupImport(false,
                                                    false,
                                                    true,                           // ImportFilesNotValidException
                                                    false,
                                                    false);
                        oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oWorkerThreadException);
                        oBackupImportInput.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                    }
                }
                else // detected no attached disk
                {
                    oWorkerThreadException = new WorkerThreadException_BackupImport(false,
                                                false,
                                                false,
                                                true,                               // NoAttachedUSBException
                                                false);
                    oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oWorkerThreadException);
                    oBackupImportInput.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                }
            }
            catch (Exception e)
            {
                // Any exception in this job, including one from starting the helper or waiting,
                // raises the import flag.
                e.ToString();

                // send available info about exception to GUI
                WorkerThreadException_BackupImport oExtraWorkerThreadException = new WorkerThreadException_BackupImport(false,
                            true,
                            false,
                            false,
                            false);
                oBackupImportInput.backupImportSupervisor.GetWorkerThreadException_BackupImport(currentThread, oExtraWorkerThreadException);
                oBackupImportInput.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
            }
        }

        /// <summary>
        /// Search for Excavators on USB.
        /// </summary>
        /// <param name="bUSBisAttached">The bUSBisAttached.</param>
        /// <param name="iNumberOfExcavatorsFound">The projectFilesIncoming.</param>
        /// <param name="saExcavatorDatFilesOnUSB">The incoming saProjectfiles.</param>
        public static void SearchForExcavatorsToImport(MainMenuForm mainMenuForm,
            ref bool bUSBisAttached,
            ref int iNumberOfExcavatorsFound,
            ref string[] saExcavatorDatFilesOnUSB,
            ref string[] sFolderPath,
            ref string[] sExcavatorFileNames)
        {
            // Scans each top-level folder of the USB drive whose path contains ZalriVia_Backup. It
            // collects three outputs: the excavator names from that folder's settings file, the
            // folder of each name, and the ExcavatorN.dat paths found there. On any exception, the
            // ref outputs keep what had been assigned before it.
            try
            {
                string sUSBpath = "";
                // The attached flag and counter are reset before the drive check, so the caller
                // gets values from this call even when nothing is found.
                bUSBisAttached = true;
                iNumberOfExcavatorsFound = 0;
                saExcavatorDatFilesOnUSB = new string[] { };
                // This ArrayList holds one List<string> of names per backup folder; the lists are
                // flattened into a single array at the end.
                ArrayList oAllExcavatorFilenameList = new ArrayList(saExcavatorDatFilesOnUSB);
                sFolderPath = new string[] { };
                ArrayList oAllExcavatorFolderPathList = new ArrayList(sFolderPath);
                ArrayList oAllExcavatorFileNamesList = new ArrayList();
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    // Only the first level of folders at the USB root is looked at.
                    string[] mappenavens = Directory.GetDirectories(sUSBpath);

                    for (int i = 0; i < mappenavens.Length; i++)
                    {
                        // Replace strips the backslashes, so any folder whose path contains
                        // ZalriVia_Backup matches, also with a prefix or suffix, e.g.
                        // E:\Old_ZalriVia_Backup.
                        if (UsefulStringMethods.Contains(mappenavens[i], "\\ZalriVia_Backup\\".Replace("\\", "")))
                        {
                            // A trailing backslash is added; this text is stored as the folder
                            // output, and Path.Combine joins file names to it without adding
                            // another separator.
                            mappenavens[i] += "\\";
                            // im the place where the "ZalriVia_Backup" folder is located
                            Hashtable settings = new Hashtable();
                            bool bNewerZalriViaVersion = false;
                            string sZalriViaSettingsFullPath = Path.Combine(mappenavens[i], "ZalriVia_Settings.dat");

                            try
                            {
                                // A missing settings file leaves the Hashtable empty, so that
                                // folder adds no names and no DAT paths.
                                if (File.Exists(sZalriViaSettingsFullPath))
                                {
                                    using (FileStream fs = new FileStream(sZalriViaSettingsFullPath, FileMode.Open))
                                    {
                                        // The settings file is read as a
                                        // BinaryFormatter-serialized Hashtable, using a custom
                                        // binder.
                                        IFormatter formatter = new BinaryFormatter();
                                        formatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                        settings = (Hashtable)formatter.Deserialize(fs);
                                    }
                                }
                            }
                            catch (OutOfMemoryException oEx)
                            {
                                // When deserializing runs out of memory, the code collects
                                // garbage, runs the data migration on the same file and then reads
                                // the migrated copy instead. Other exceptions from the read are
                                // not caught here and end the whole scan in the outer catch.
                                GC.Collect();
                                GC.WaitForPendingFinalizers();

                                Console.WriteLine(oEx);

                                TalraZoDataMigration oTalraZoMigration = new TalraZoDataMigration();

                                oTalraZoMigration.Migrate(sZalriViaSettingsFullPath);

                                bNewerZalriViaVersion = true;
                            }

                            // import newer file from migration folder
                            if (bNewerZalriViaVersion)
                            {
                                // The migrated copy is expected under the fixed settings name in
                                // MigrationFolder. If it cannot be opened, the outer catch ends
                                // the scan; a SerializationException only leaves settings empty.
                                string sMigratedZalriViaSettingsFullPath = Path.Combine(
                                            ZalriVia.Common.Utilities.FileUtilities.StartupPaths.MigrationFolder,
                                            "ZalriVia_Settings.dat");

                                using (FileStream fss = new FileStream(sMigratedZalriViaSettingsFullPath, FileMode.Open))
                                {
                                    IFormatter formatter = new BinaryFormatter();
                                    formatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();
                                    try
                                    {
                                        settings = (Hashtable)formatter.Deserialize(fss);
                                    }
                                    catch (SerializationException)
                                    {
                                    }
                                }

                                // The migrated copy is deleted whether or not it could be read; a
                                // failed delete is only written to the console.
                                try
                                {
                                    // delete temporary files from migration folder
                                    File.Delete(sMigratedZalriViaSettingsFullPath);
                                }
                                catch (Exception oEx)
                                {
                                    Console.WriteLine(oEx);
                                }
                            }

                            List<string> oAllExcavatorFileNames = new List<string>();
                            List<string> oExcavatorFileNames = new List<string>();
                            
                            
                            // Only a string[] under this key is read, skipping null entries; the
                            // counter accumulates over all matching folders.
                            if (settings.Contains("NameAndNumberOfAllInstalledExcavators"))
                            {
                                foreach (string sExcavatorFileName in (string[])settings["NameAndNumberOfAllInstalledExcavators"])
                                {
                                    if (sExcavatorFileName != null)
                                    {
                                        oExcavatorFileNames.Add(sExcavatorFileName);
                                    }
                                }
                                iNumberOfExcavatorsFound += oExcavatorFileNames.Count;

                                // find excavator DAT-files
                                for (int excavatorNr = 1; excavatorNr < 21; excavatorNr++)
                                {
                                    // Probes Excavator1.dat through Excavator20.dat, and gaps are
                                    // allowed: files 1, 2 and 5 give three paths.
                                    string sExcavatorDATFilePathOnUSB = Path.Combine(mappenavens[i], "Excavator" + excavatorNr + ".dat");
                                    if (File.Exists(sExcavatorDATFilePathOnUSB))
                                    {
                                        oAllExcavatorFileNames.Add(sExcavatorDATFilePathOnUSB);
                                    }
                                }
                            }

                            // Names are trimmed to the number of DAT files found, keeping the
                            // first ones by position: 5 names and 3 DAT files give RemoveRange(3,
                            // 2), which leaves names 1 to 3.
                            if (oExcavatorFileNames.Count != oAllExcavatorFileNames.Count)
                            {
                                oExcavatorFileNames.RemoveRange(oAllExcavatorFileNames.Count, oExcavatorFileNames.Count - oAllExcavatorFileNames.Count);
                            }
                            oAllExcavatorFilenameList.Add(oExcavatorFileNames);

                            // Adds one folder entry per kept name, so sFolderPath stays parallel
                            // to the flattened name array.
                            foreach (string ofolder in oExcavatorFileNames)
                            {
                                oAllExcavatorFolderPathList.Add(mappenavens[i]);
                            }

                            // The DAT paths go straight into the third output, in probe order.
                            oAllExcavatorFileNamesList.AddRange(oAllExcavatorFileNames);
                        }
                    }
                }
                else // detected no attached disk
                {
                    bUSBisAttached = false;
                }

                // Flatten the containing lists
                List<string> flattenedList = new List<string>();
                // Flattening keeps the folder order and, within each folder, the order of names in
                // the settings.
                foreach (List<string> excavatorFilenameList in oAllExcavatorFilenameList)
                {
                    flattenedList.AddRange(excavatorFilenameList);
                }

                // Store the outputs
                string[] result = flattenedList.ToArray();
                saExcavatorDatFilesOnUSB = result;

                // ToArray(typeof(string)) returns an Array that is cast to string[]; this works
                // because only strings are added to these lists.
                sFolderPath = (string[])oAllExcavatorFolderPathList.ToArray(typeof(string));
                sExcavatorFileNames = (string[])oAllExcavatorFileNamesList.ToArray(typeof(string));
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Search for project files to import.
        /// </summary>
        /// <param name="bUSBisAttached">The bUSBisAttached<see cref="bool"/>.</param>
        /// <param name="iNumberOfProjectFilesFound">The projectFilesIncoming<see cref="int"/>.</param>
        /// <param name="saProjectFilesOnUSB">The incoming saProjectfiles<see cref="string[]"/>.</param>
        public static void SearchForProjectsToImportToZalriVia(ref bool bUSBisAttached,
            ref int iNumberOfProjectFilesFound,
            ref string[] saProjectFilesOnUSB)
        {
            // Resets the outputs, then, when a drive is attached, takes every file path from
            // GetAllFilesPathOnUSB and keeps those the project filter accepts. The count is the
            // length of the filtered array, and exceptions leave the outputs at whatever was last
            // assigned.
            try
            {
                string sUSBpath = "";
                bUSBisAttached = true;
                iNumberOfProjectFilesFound = 0;
                saProjectFilesOnUSB = new string[] { };
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    if (Directory.Exists(sUSBpath))
                    {
                        // get all files on usb
                        saProjectFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBpath);
                        // get only valid ZalriVia project files
                        saProjectFilesOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(saProjectFilesOnUSB);
                        iNumberOfProjectFilesFound = saProjectFilesOnUSB.Length;
                    }
                }
                else // detected no attached disk
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Search for Localisation files to import.
        /// </summary>
        /// <param name="bUSBisAttached">The bUSBisAttached<see cref="bool"/>.</param>
        /// <param name="iNumberOfProjectFilesFound">The projectFilesIncoming<see cref="int"/>.</param>
        /// <param name="saProjectFilesOnUSB">The incoming saProjectfiles<see cref="string[]"/>.</param>
        public static void SearchForLocalisationFilesToImportToZalriVia(ref bool bUSBisAttached,
            ref int iNumberOfProjectFilesFound,
            ref string[] saProjectFilesOnUSB)
        {
            // Follows the same steps as the project search, but with the localisation filter; the
            // results are localisation files despite the project-style parameter names.
            try
            {
                string sUSBpath = "";
                bUSBisAttached = true;
                iNumberOfProjectFilesFound = 0;
                saProjectFilesOnUSB = new string[] { };
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    if (Directory.Exists(sUSBpath))
                    {
                        // get all files on usb
                        saProjectFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBpath);
                        // get only valid ZalriVia localisation files
                        saProjectFilesOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaLocalisationFiles(saProjectFilesOnUSB);
                        iNumberOfProjectFilesFound = saProjectFilesOnUSB.Length;
                    }
                }
                else // detected no attached disk
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Search for BackGroundMaps to import.
        /// </summary>
        /// <param name="bUSBisAttached">The bUSBisAttached<see cref="bool"/>.</param>
        /// <param name="iNumberOfBackGroundMapFilesFound">The backgroundmapfiles<see cref="int"/>.</param>
        /// <param name="saBackGroundMapFilesOnUSB">The incoming saProjectfiles<see cref="string[]"/>.</param>
        public static void SearchForBackGroundMapsToImportToZalriVia(ref bool bUSBisAttached,
            ref int iNumberOfBackGroundMapFilesFound,
            ref string[] saBackGroundMapFilesOnUSB)
        {
            // Follows the same steps as the project search, but filters with the local extension
            // check for kof, xml and dxf; the full paths are kept.
            try
            {
                string sUSBpath = "";
                bUSBisAttached = true;
                iNumberOfBackGroundMapFilesFound = 0;
                saBackGroundMapFilesOnUSB = new string[] { };
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    if (Directory.Exists(sUSBpath))
                    {
                        // get all files on usb
                        saBackGroundMapFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBpath);

                        // get only valid ZalriVia backgroundmap files
                        saBackGroundMapFilesOnUSB = RemoveUnwantedFilesZalriViaBackGroundMap(saBackGroundMapFilesOnUSB);
                        iNumberOfBackGroundMapFilesFound = saBackGroundMapFilesOnUSB.Length;
                    }
                }
                else
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Lists geoid candidates only at the top level of the USB root, without subfolders,
        /// reduced to bare file names and filtered by extension. USBpath returns the drive path so
        /// the caller can rebuild full paths. The outputs are reset first, and exceptions leave
        /// them at the last assigned value.
        /// </summary>
        public static void ImportGeoidModel(ref bool IsUSBDriveAttached,
            ref int numberOfGeoidFilesFound,
            ref string[] geoidFilesOnUSB,
            ref string USBpath)
        {
            try
            {
                IsUSBDriveAttached = true;
                numberOfGeoidFilesFound = 0;
                geoidFilesOnUSB = new string[] { };
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref USBpath))
                {
                    if (Directory.Exists(USBpath))
                    {
                        // get all files on usb
                        geoidFilesOnUSB = Directory.GetFiles(USBpath);
                        // get only a filename
                        for (int i = 0; i < geoidFilesOnUSB.Length; i++)
                        {
                            // Each path becomes its name, e.g. E:\geoid.bin gives geoid.bin. A
                            // path ending in a backslash gives an empty string, which the
                            // extension filter drops.
                            geoidFilesOnUSB[i] = ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(geoidFilesOnUSB[i]);
                        }
                        // get only valid ZalriVia geoid files
                        geoidFilesOnUSB = RemoveUnwantedFilesZalriViaGeoid(geoidFilesOnUSB);
                        numberOfGeoidFilesFound = geoidFilesOnUSB.Length;
                    }
                }
                else
                {
                    IsUSBDriveAttached = false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// only for constants in RemoveUnwantedFilesZalriViaBackGroundMap()
        /// </summary>
        private static readonly string[] sAllowedFileEndingBackGroundMap = new string[]
        {
                "kof",
                "xml",
                "dxf"
        };

        /// <summary>
        /// only for constants in RemoveUnwantedFilesZalriViaGeoid()     
        /// </summary>
        private static readonly string[] sAllowedFileEndingGeoid = new string[]
        {
                "dat",
                "bin",
                "grd",
                "gsf",
                "txt",
                "gri"
        };

        /// <summary>
        /// Get only valid ZalriVia background map files.
        /// </summary>
        /// <param name="sIncoming">The sIncoming<see cref="string[]"/>.</param>
        /// <returns>The <see cref="string[]"/>.</returns>
        private static string[] RemoveUnwantedFilesZalriViaBackGroundMap(string[] sIncoming)
        {
            // Builds the result by allocating an array one larger and copying for each accepted
            // entry, so order is kept and no match yields an empty array: a.kof, b.txt, c.dxf give
            // a.kof, c.dxf.
            string[] test = new string[] { };
            string[] test2 = new string[] { };
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (ValidBackGroundMapFileToImportToZalriVia(sIncoming[i]))
                {
                    test = new string[test2.Length + 1];
                    for (int ii = 0; ii < test2.Length; ii++)
                    {
                        test[ii] = test2[ii];
                    }
                    test[test2.Length] = sIncoming[i];
                    test2 = test;
                }
            }
            return test2;
        }

        /// <summary>
        /// Get only valid ZalriVia geoid files.
        /// </summary>
        /// <param name="sIncoming">The sIncomming<see cref="string[]"/>.</param>
        /// <returns>The <see cref="string[]"/>.</returns>
        private static string[] RemoveUnwantedFilesZalriViaGeoid(string[] sIncoming)
        {
            // Uses the same growing copy as the background-map filter, with the geoid extension
            // list instead.
            string[] test = new string[] { };
            string[] test2 = new string[] { };
            foreach (string sPathAsking in sIncoming)
            {
                if (ValidGeoidFileToImportToZalriVia(sPathAsking))
                {
                    test = new string[test2.Length + 1];
                    for (int ii = 0; ii < test2.Length; ii++)
                    {
                        test[ii] = test2[ii];
                    }
                    test[test2.Length] = sPathAsking;
                    test2 = test;
                }
            }
            return test2;
        }

        /// <summary>
        /// Is valid ZalriVia BackGroundMap file to import.
        /// </summary>
        /// <param name="sFileNameIncoming">The sFileNameIncoming<see cref="string"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        private static bool ValidBackGroundMapFileToImportToZalriVia(string sFileNameIncoming)
        {
            bool bReturnResult = false;
            // split of the file ending
            char[] delimiterChar = { '.' };
            // Only the text after the last dot counts, compared case-insensitively: map.DXF gives
            // DXF, which matches dxf. A name with no dot is compared whole, and a name ending in a
            // dot gives an empty ending that never matches.
            string[] sFileNameIncomingSplited = sFileNameIncoming.Split(delimiterChar);
            for (int i = 0; i < sAllowedFileEndingBackGroundMap.Length; i++)
            {
                if (sFileNameIncomingSplited[sFileNameIncomingSplited.Length - 1].ToUpper() == sAllowedFileEndingBackGroundMap[i].ToUpper())
                {
                    //	file ending found in the list
                    bReturnResult = true;
                    break;
                }
            }
            return bReturnResult;
        }

        /// <summary>
        /// Is valid ZalriVia geoid file to import.
        /// </summary>
        /// <param name="sFileNameIncoming">The sFileNameIncoming<see cref="string"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        private static bool ValidGeoidFileToImportToZalriVia(string sFileNameIncoming)
        {
            bool bReturnResult = false;
            // split of the file ending
            char[] delimiterChar = { '.' };
            // Uses the same ending check with the geoid list: egm.GRD matches grd, while
            // data.grd.zip gives zip and is rejected.
            string[] sFileNameIncomingSplited = sFileNameIncoming.Split(delimiterChar);
            for (int i = 0; i < sAllowedFileEndingGeoid.Length; i++)
            {
                if (sFileNameIncomingSplited[sFileNameIncomingSplited.Length - 1].ToUpper() == sAllowedFileEndingGeoid[i].ToUpper())
                {
                    //	file ending found in the list
                    bReturnResult = true;
                    break;
                }
            }
            return bReturnResult;
        }

        /// <summary>
        /// Extracts the file name from path.
        /// </summary>
        /// <param name="sCompletePath">The sCompletePath.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(string sCompletePath)
        {
            try
            {
                // Walks back from the last character to find the nearest backslash; iFoldersAtPath
                // is its distance from the end. For E:\geoid.bin, which has length 12, the
                // backslash is found at i = 10.
                int iFoldersAtPath = 0;
                // get length of the file name at the end of the path
                for (int i = 1; i < sCompletePath.Length; ++i)
                {
                    if (sCompletePath.Substring(sCompletePath.Length - i, 1) == @"\")
                    {
                        iFoldersAtPath = i;
                        break;
                    }
                }
                string sReturnString = "";
                // A distance of 1 means the path ends in a backslash, and 0 means no backslash was
                // found after the first character; both return an empty string.
                if (iFoldersAtPath >= 2)
                {
                    // Copies the iFoldersAtPath - 1 characters after the backslash one at a time;
                    // in the example, indices 3 to 11 give geoid.bin.
                    for (int i = 1; i < iFoldersAtPath; ++i)
                    {
                        sReturnString += sCompletePath.Substring(sCompletePath.Length - iFoldersAtPath + i, 1);
                    }
                    return sReturnString;
                }
                return sReturnString;
            }
            catch (Exception e)
            {
                e.ToString();
                // A null path throws when Length is read and ends here with an empty string.
                return "";
            }
        }

        /// <summary>
        /// Closes the zalrivia program update assistant.
        /// </summary>
        /// <param name="iTCPPortNumber">The TCPPortNumber<see cref="int"/>.</param>
        public static void CloseZalriViaProgramUpdateAssistant(int iTCPPortNumber)
        {
            // Sends Close and ignores the reply; connection failures come back as error strings,
            // so they do not throw here.
            TCPConnectSendAndReadReply(
                    "Close",
                    iTCPPortNumber);
        }

        /// <summary>
        /// Starts the zalrivia program update assistant.
        /// </summary>
        /// <param name="sPathForZalriViaProgramUpdateAssistant">The sPathForZalriViaProgramUpdateAssistant.</param>
        private static void StartZalriViaProgramUpdateAssistant(string sPathForZalriViaProgramUpdateAssistant)
        {
            try
            {
                // Starts the file given as a path directly; after a successful start its id is
                // stored for IsZalriViaProgramUpdateAssistantRunning. A failed start is swallowed
                // and leaves the previous id.
                Process oZalriViaUserGuideProcess = new Process();

                oZalriViaUserGuideProcess.StartInfo.FileName = sPathForZalriViaProgramUpdateAssistant;
                oZalriViaUserGuideProcess.Start();
                ZalriViaProgramUpdateAssistantProcessID = oZalriViaUserGuideProcess.Id;
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Connect to the TCPServer. 
        /// </summary>
        /// <param name="sMessage">The sMessage.</param>
        /// <param name="iTCPPortNumber">The iTCPPortNumber.</param>
        /// <returns>The <see cref="string"/>.</returns>
        private static string TCPConnectSendAndReadReply(string sMessage,
            int iTCPPortNumber)
        {
            // Does one request and reply on localhost per call: it opens a new TcpClient, writes
            // the message as ASCII and does a single Read into a 256-byte buffer, so at most 256
            // bytes from that first read come back. Failures return the exception type name as
            // text instead of throwing. The client and stream sit in static fields and are
            // replaced on each call.
            try
            {
                // create a TcpClient. TcpClient initializes a new instance of the TcpClient class and connects to the specified port on the specified host.
                client = new TcpClient("localhost", iTCPPortNumber);

                // Translate the passed message into ASCII and store it as a Byte array
                DataByteArray = System.Text.Encoding.ASCII.GetBytes(sMessage);

                // get the underlying stream (flow of information and also used for taking care of information from the running C#-program
                stream = client.GetStream();

                // now send to the TCPServer
                stream.Write(DataByteArray, 0, DataByteArray.Length);

                // flush our receiving buffer to get ready for reading incoming answer
                DataByteArray = new byte[256];

                // string to store the response ASCII representation
                sMessageReply = string.Empty;

                // no we read the answer from the remote TCP-server (when the TCP server is finished )
                int i = stream.Read(DataByteArray, 0, DataByteArray.Length);

                // Translate the received packet to ASCII and return it
                sMessageReply = System.Text.Encoding.ASCII.GetString(DataByteArray, 0, i);
                // A peer that closes without replying makes Read return 0, which gives an empty
                // string.
                return sMessageReply;
            }
            catch (ArgumentNullException e)
            {
                e.ToString();
                return "ArgumentNullException";
            }
            catch (SocketException e)
            {
                e.ToString();
                return "SocketException";
            }
            catch (Exception e)
            {
                e.ToString();
                return "Exception";
            }
        }

        /// <summary>
        /// Gets the this assembly version as string.
        /// </summary>
        /// <returns>The <see cref="string"/>.</returns>
        private static string GetThisAssemblyVersionAsString()
        {
            try
            {
                // On any platform other than the Windows NT family, the thrown exception is caught
                // below, logged and turned into an empty string.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    throw new InvalidEnumArgumentException("Unexpected operating system detected.");
                }
                string sPathToZalriViaExe = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\Startup\\ZalriVia.exe";
                string sProgramVersion = Assembly.LoadFrom(sPathToZalriViaExe).GetName().Version.ToString();
                sProgramVersion = RemoveCommaOrDotInString(sProgramVersion);

                return sProgramVersion;
            }
            catch (Exception e)
            {
                e.ToString();

                // Failures, including a missing file, are logged to file and return an empty
                // string.
                ZalriVia.Common.Logging.ExceptionLogger.LogToFile(e);

                return "";
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Removes the comma or dot in string.
        /// </summary>
        /// <param name="sStringToCheck">The sStringToCheck.</param>
        /// <returns>The <see cref="string"/>.</returns>
        private static string RemoveCommaOrDotInString(string sStringToCheck)
        {

            // Copies every character except commas and dots, e.g. "1,2.3" gives "123"; an empty
            // input gives "" and a null input throws.
            string sReturnString = "";
            for (int i = 0; i < sStringToCheck.Length; ++i)
            {
                if (sStringToCheck.Substring(i, 1) != "," &&
                    sStringToCheck.Substring(i, 1) != ".")
                {
                    sReturnString += sStringToCheck.Substring(i, 1);
                }
            }
            return sReturnString;
        }

        /// <summary>
        /// Search for CSV files to import.
        /// </summary>
        /// <param name="bUSBisAttached">The bUSBisAttached<see cref="bool"/>.</param>
        /// <param name="iNumberOfProjectFilesFound">The projectFilesIncoming<see cref="int"/>.</param>
        /// <param name="saProjectFilesOnUSB">The incoming saProjectfiles<see cref="string[]"/>.</param>
        public static void SearchForCSVFilesToImportToZalriVia(MainMenuForm mainMenuForm,
            ref bool bUSBisAttached,
            ref int iNumberOfProjectFilesFound,
            ref string[] saProjectFilesOnUSB)
        {
            // Follows the same steps as the project search, but with the CSV filter from
            // UseFulIOMethods.
            try
            {
                string sUSBpath = "";
                bUSBisAttached = true;
                iNumberOfProjectFilesFound = 0;
                saProjectFilesOnUSB = new string[] { };
                if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBpath))
                {
                    if (Directory.Exists(sUSBpath))
                    {
                        // get all files on usb
                        saProjectFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBpath);
                        // get only valid ZalriVia CSV files
                        saProjectFilesOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaCSVFiles(saProjectFilesOnUSB);
                        iNumberOfProjectFilesFound = saProjectFilesOnUSB.Length;
                    }
                }
                else // detected no attached disk
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        #endregion

        #region Network Stream
        /// <summary>
        /// TCP
        /// </summary>
        private static TcpClient client;

        // Byte array to store what is received from the TCP server
        private static byte[] DataByteArray = new Byte[256];

        // Stream (flow of information)
        private static NetworkStream stream;

        // string to store what is being returned from the TCP server
        private static string sMessageReply = string.Empty;
        #endregion

        #region Program update
        /// <summary>
        /// Holds the id of the helper started by StartZalriViaProgramUpdateAssistant. It stays 0
        /// until a start succeeds, and the running check reads 0 as not running.
        /// </summary>
        private static int ZalriViaProgramUpdateAssistantProcessID;
  

        #endregion
    }
}
