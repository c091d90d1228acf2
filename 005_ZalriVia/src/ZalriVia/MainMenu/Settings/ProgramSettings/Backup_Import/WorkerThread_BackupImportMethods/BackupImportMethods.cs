/*
 * Runs the USB backup, full restore and program-update workflows on worker threads, plus
 * synchronous scans that list importable files on the attached USB drive. Each thread entry method
 * casts its object argument to BackupImport_Input and first posts an all-false
 * WorkerThreadException_BackupImport to the supervisor. On failure it posts another one with a
 * single flag raised, and each outcome, including the catch block, ends with the matching
 * *_ExitConfirmed call. Backup and restore move whole folder trees through the recursive
 * CopyFolder. The update search starts a helper process and talks to it over localhost TCP, one
 * connection per command, using static socket, buffer and reply fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Threading;
using Cyrerex;
using System.Windows.Forms;
using System.Net.Sockets;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethodsIO;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods
{
    internal static class BackupImportMethods
    {
        private const string sRootDriveName = @"\";
        private const string sNetworkDriveName = @"\Network";
        private const string sHardDiskDriveName = @"\Hard Disk";
        /// <summary>
        /// Socket of the most recent command. TCPConnectSendAndReadReply assigns this field and the
        /// stream below on each call, so both are shared by every caller of this static class, on
        /// any thread.
        /// </summary>
        private static TcpClient client;
        private static NetworkStream stream;
        /// <summary>
        /// Set by SearchForExcavatorsToImport from each excavator-file read. Being static, its
        /// value persists between calls and is visible to every thread using this class.
        /// </summary>
        private static bool bCommandSuccessful = false;
        /// <summary>
        /// Holds the outgoing ASCII bytes and then the reply buffer in TCPConnectSendAndReadReply.
        /// That method replaces the array on each call, so this initial 256-byte array matters only
        /// until the first command.
        /// </summary>
        private static byte[] DataByteArray = new byte[256];
        /// <summary>
        /// Last ASCII reply decoded by TCPConnectSendAndReadReply.
        /// </summary>
        private static string sMessageReply = string.Empty;
        /// <summary>
        /// Set when the update assistant is started. The process id below is what
        /// IsZalriViaProgramUpdateAssistantRunning checks, and its initial 0 means no assistant has
        /// been started from this class yet.
        /// </summary>
        private static IntPtr ZalriViaProgramUpdateAssistantMainWindowHandle;
        private static int ZalriViaProgramUpdateAssistantProcessID = 0;
        /// <summary>
        /// Extensions accepted by ValidProjectFileToImportToEvreNo. They are compared without
        /// regard to case against the text after the last dot of a name.
        /// </summary>
        private static string[] sAllowedFileEndingEvreNo = { "sdf", "xml", "tra" };//Endings with dot, will fool sAllowedFileEnding.Contains-line
        /// <summary>
        /// Extensions accepted by ValidBackGroundMapFileToImportToZalriVia, compared in the same
        /// way as the EvreNo list.
        /// </summary>
        private static string[] sAllowedFileEndingBackGroundMap = { "kof", "xml", "dxf" };//Endings with dot, will fool sAllowedFileEnding.Contains-line
        /// <summary>
        /// Geoid extensions accepted by ValidGeoidFileToImportToZalriVia. For example "model.GRD"
        /// qualifies because "GRD" equals "grd" after ToUpper.
        /// </summary>
        private static string[] sAllowedFileEndingGeoid = { "dat", "bin", "grd", "gsf", "txt", "gri" };
        private static string[] sNeededFileEndingsBelrobex = { "geo", "lin", "lmd", "prf" };

        /// <summary>
        /// Method to backup to USB-Hard Disk drive or Memory Stick using Microsofts .NET 2.0 Compact Framework.
        /// This method will run in a seperate thread so that the User Interface does not Hang while the 
        /// backup is in progress.
        /// 
        /// The following backup plan will be applyed:
        /// 
        /// In the root of the USB-Hard Disk or Memory Stick "IF NOT ALREADY PRESENT" Create the backup folder
        /// Copy the complete program folder to the backup folder
        /// Copy the Shared folder used by the CyrerexClient to the subfolder "Shared" of the backup folder
        /// Write the machines to the backup folder
        /// </summary>
        /// <param name="obj"></param>
        internal static void SystemBackUp(Object obj)
        {
            // The current thread object identifies this worker in every supervisor call, so it is
            // captured once at entry.
            Object ThreadInfo = Thread.CurrentThread;
            // The cast runs before the try block, so an argument of another type throws here and
            // the catch below does not handle it. In that case no supervisor call follows.
            BackupImport_Input backupImport_Input = (BackupImport_Input)obj;
            // Filled through ref by IsUSBHardDiskAttached and used as the prefix of every USB path
            // in this method.
            string sUSBDriveLetter = "";

            try
            {
                //No failure at startup of the thread.
                bool bFailedAtStartup = false;
                bool bCancelledAtStartup = false;
                bool bFilesMissing = false;
                bool bUSBNotAttached = false;
                bool bUnknownException = false;
                // A status with all five flags false is posted before any work starts, so the
                // supervisor has a no-error status from the outset. Each failure path below posts
                // a new object with one flag raised.
                WorkerThreadException_BackupImport currentWorkThreadException_BackupImport =
                                    new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, currentWorkThreadException_BackupImport);

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    //Create the backup folder in the root of the USB-Hard Disk
                    bool bCopyToBackUpSuccessful = false;
                    string sZalriViaBackupFolder = string.Empty;
                    // The backup folder is the drive string followed by the name that
                    // UseFulIOMethods.GetBackUpFolderName builds from the base name and the
                    // coordinator id. The first CopyFolder call below rebuilds the same expression
                    // instead of reusing this variable.
                    sZalriViaBackupFolder = sUSBDriveLetter + UseFulIOMethods.GetBackUpFolderName(@"\ZalriVia_Backup\", backupImport_Input.GetMainMenuForm.CoordinatorId);

                    //Copy all customer specific files from filled instance of class ex to USB-Memory stick or to 
                    //USG-Hard disk

                    bCopyToBackUpSuccessful = CopyFolder(backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath,
                        sUSBDriveLetter + UseFulIOMethods.GetBackUpFolderName(@"\ZalriVia_Backup\", backupImport_Input.GetMainMenuForm.CoordinatorId));

                    //Also Copy the Shared folder that are used by the CyrerexClient to storage excavator specific variables
                    if (Directory.Exists(CyrerexClient.SharedFolder))
                    {
                        // CopyFolder is the left operand of &&, so the Shared copy runs even when
                        // the program-folder copy has already failed. A false from either copy
                        // keeps the combined result false: true && false gives false, and false &&
                        // true gives false as well.
                        bCopyToBackUpSuccessful = CopyFolder(CyrerexClient.SharedFolder,
                                                              sZalriViaBackupFolder + @"Shared\") && bCopyToBackUpSuccessful;
                    }

                    // Machine data is written into the backup folder only after both copies have
                    // succeeded. A failed copy skips WriteMachines altogether.
                    if (bCopyToBackUpSuccessful)
                    {
                        // Writes the machines of the main form into the same backup folder that
                        // CopyFolder has just filled.
                        KitsXMLExportImport.WriteMachines(backupImport_Input.GetMainMenuForm, sZalriViaBackupFolder);

                        //We are done
                        //Note there will not be any messages when we are done. The backup is so quick, so
                        //a message would just be anoing.
                        backupImport_Input.backupImportSupervisor.SystemBackup_ExitConfirmed();
                    }
                    else
                    {
                        //File copy had a problem.    
                        bFailedAtStartup = true;
                        // A failed copy is reported with bFailedAtStartup, posted as a new object.
                        // The exit call still follows, so this path ends the same way as the
                        // success path.
                        WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                new WorkerThreadException_BackupImport(bFailedAtStartup,
                        bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                        backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                        backupImport_Input.backupImportSupervisor.SystemBackup_ExitConfirmed();
                    }
                }
                else
                {
                    //USB Hard Disk drive is not attached to hand held
                    bUSBNotAttached = true;
                    // A missing drive is reported through bUSBNotAttached. The same exit call
                    // follows, so each outcome of SystemBackUp ends with
                    // SystemBackup_ExitConfirmed.
                    WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                            new WorkerThreadException_BackupImport(bFailedAtStartup,
                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                    backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                    backupImport_Input.backupImportSupervisor.SystemBackup_ExitConfirmed();
                }
            }
            catch (Exception ex)
            {
                // The exception text is built and discarded. Only the flags below carry the
                // outcome to the supervisor.
                ex.ToString();

                //Some exception was thrown. Return exception information 
                bool bFailedAtStartup = true;
                // In SystemBackUp an exception maps to bFailedAtStartup, the same flag as a failed
                // copy, so the flags alone do not separate the two cases.
                bool bCancelledAtStartup = false;
                bool bFilesMissing = false;
                bool bUSBNotAttached = false;
                bool bUnknownException = false;
                WorkerThreadException_BackupImport currentWorkThreadException_BackupImport =
                                    new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, currentWorkThreadException_BackupImport);
                backupImport_Input.backupImportSupervisor.SystemBackup_ExitConfirmed();
            }
        }

        /// <summary>
        /// Method to import from USB-Hard Disk drive or Memory Stick using Microsofts .NET 2.0 Compact Framework.
        /// 
        /// This method will run in a seperate thread so that the User Interface does not Hang while the 
        /// import is in progress.
        /// 
        /// IMPORTANT NOTE!
        /// 
        /// THE WHOLE ZalriVia Program Folder will be renamed and substituted by the content of the \ZalriVia_Backup
        /// folder at USB-Hard disk or USB Memory. The folder and its subfolders and files are copied to 
        /// internal storage.
        /// 
        /// For this reason the program need to restart after import has been made
        /// </summary>
        /// <param name="obj"></param>
        internal static void ImportSystem(Object obj)
        {
            Object ThreadInfo = Thread.CurrentThread;
            // As in SystemBackUp, the cast happens outside the try block.
            BackupImport_Input backupImport_Input = (BackupImport_Input)obj;
            string sUSBDriveLetter = "";

            try
            {
                //No failure at startup of the thread.
                bool bFailedAtStartup = false;
                bool bCancelledAtStartup = false;
                bool bFilesMissing = false;
                bool bUSBNotAttached = false;
                bool bUnknownException = false;
                WorkerThreadException_BackupImport currentWorkThreadException_BackupImport =
                                    new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                // All-false status first, as in SystemBackUp. Every later failure posts a new
                // object with one flag raised, followed by ImportSystem_ExitConfirmed.
                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, currentWorkThreadException_BackupImport);

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    //Look for the folder indicating that backup has been performed. This folder must also containts 
                    //ZalriViaSettings.xml file
                    if (File.Exists(sUSBDriveLetter + @"\ZalriVia_Backup\" +
                                        backupImport_Input.GetMainMenuForm.ex.ZalriViaSettingsFileName))//ZalriViaSettings.xml))
                    {
                        // The import goes ahead only when the file named by
                        // ex.ZalriViaSettingsFileName sits directly in the ZalriVia_Backup folder
                        // at the drive root. This flag is set to true here, so execution continues
                        // in the else branch below.
                        bool bTransferToTempSuccessfull = true;
                        if (!bTransferToTempSuccessfull)
                        {
                            //Importing from USB-Hard disk drive to Temp was not performed successfully
                            //File copy did not work. Probably core files are missing on USB
                            bFilesMissing = true;
                            WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                    new WorkerThreadException_BackupImport(bFailedAtStartup,
                            bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                            backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                            backupImport_Input.backupImportSupervisor.ImportSystem_ExitConfirmed();

                        }
                        else //bTransferToTempSuccessfull
                        {
                            // The restore swaps folders. The current program folder is moved aside
                            // under a name made by trimming its trailing backslash and appending a
                            // fixed suffix, and then the backup tree is copied into the original
                            // path.
                            bool bOverWriteOldFilesSuccessfull = false;

                            //Rename the current program folder before it is replaced
                            if (Directory.Exists(backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "samsTest"))
                            {
                                // A suffixed folder left by an earlier import is first deleted
                                // recursively. Directory.Move throws when the destination already
                                // exists, so the move below needs that name to be free.
                                Directory.Delete(backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "samsTest", true);
                            }
                            // Example: a top-level path of "\Hard Disk\ZalriVia\" is trimmed to
                            // "\Hard Disk\ZalriVia" and the suffix is appended directly. The
                            // result is a sibling folder next to the program folder, not a folder
                            // inside it.
                            Directory.Move(backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath,
                            backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "samsTest");

                            // The move has just removed the original path, so CopyFolder recreates
                            // it (CreateDirectory) and fills it with the whole backup tree,
                            // including any Shared subfolder that SystemBackUp placed there.
                            bOverWriteOldFilesSuccessfull = CopyFolder(sUSBDriveLetter + @"\ZalriVia_Backup\", 
                                                                        backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath);

                            // On success the program folder holds the USB content. The previous
                            // content stays under the suffixed name until the next import deletes
                            // it at the start of this block.
                            if (bOverWriteOldFilesSuccessfull)
                            {
                                //We are done
                                backupImport_Input.backupImportSupervisor.ImportSystem_ExitConfirmed();

                            }
                            else
                            {
                                //Importing from USB-Hard disk drive was not performed successfully
                                if (Directory.Exists(backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath))
                                {
                                    // Rollback: any partial copy is deleted first so the saved
                                    // folder can be moved back. Move would throw if the original
                                    // path still existed. The path is again trimmed of its
                                    // trailing backslash.
                                    Directory.Delete(backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath, true);
                                }
                                Directory.Move(backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\') + "samsTest",
                                backupImport_Input.GetMainMenuForm.ex.GetTopLevelFolderPath.TrimEnd('\\'));
                                // A rolled-back import is reported as cancelled, not as a failure,
                                // so the supervisor can tell it apart from a missing drive or
                                // missing files.
                                bCancelledAtStartup = true;
                                WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                        new WorkerThreadException_BackupImport(bFailedAtStartup,
                                bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                                backupImport_Input.backupImportSupervisor.ImportSystem_ExitConfirmed();
                            }
                        }//endof else bTransferToTempSuccessfull
                    }
                    else
                    {
                        //Folder indicating that backup exist but ZalriViaSettings.xml, hence the user seem 
                        //to want to import from empty or wrong folder.  
                        bFilesMissing = true;
                        // Reached when the drive is attached but the settings file is absent. An
                        // empty or unrelated ZalriVia_Backup folder is therefore reported as
                        // missing files.
                        WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                new WorkerThreadException_BackupImport(bFailedAtStartup,
                        bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                        backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                        backupImport_Input.backupImportSupervisor.ImportSystem_ExitConfirmed();
                    }
                }
                else
                {
                    //USB Hard Disk drive is not attached to hand held
                    bUSBNotAttached = true;
                    // A missing drive reports bUSBNotAttached and still ends with
                    // ImportSystem_ExitConfirmed.
                    WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                            new WorkerThreadException_BackupImport(bFailedAtStartup,
                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                    backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                    backupImport_Input.backupImportSupervisor.ImportSystem_ExitConfirmed();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();

                //Some exception was thrown. Return exception information 
                bool bFailedAtStartup = false;
                // Any exception during import, including one thrown by Delete or Move, is reported
                // with bCancelledAtStartup. SystemBackUp uses bFailedAtStartup for the same
                // situation.
                bool bCancelledAtStartup = true;
                bool bFilesMissing = false;
                bool bUSBNotAttached = false;
                bool bUnknownException = false;
                WorkerThreadException_BackupImport currentWorkThreadException_BackupImport =
                                    new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, currentWorkThreadException_BackupImport);
                backupImport_Input.backupImportSupervisor.ImportSystem_ExitConfirmed();
            }
        }

        /// <summary>
        /// Returns true from inside its try block. The catch maps any exception to false, the same
        /// bool convention the copy helpers use.
        /// </summary>
        private static bool IsZalriViaSettingsFilesOKOnUSB()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Recursively mirrors sourceFolder into destFolder. Files are copied first, then each
        /// subfolder through a recursive call with the subfolder's name appended to destFolder.
        /// Existing destination files are overwritten, and files that exist only in destFolder are
        /// left as they are.
        /// </summary>
        private static bool CopyFolder(string sourceFolder, string destFolder)
        {
            try
            {
                // A missing source is not treated as an error. Nothing is copied, destFolder is
                // not created, and true is returned.
                if (Directory.Exists(sourceFolder))
                {
                    if (!Directory.Exists(destFolder))
                    {
                        // CreateDirectory also builds any missing parent folders, so a destination
                        // several levels deep needs no separate setup.
                        Directory.CreateDirectory(destFolder);
                    }

                    string[] files = Directory.GetFiles(sourceFolder);

                    foreach (string file in files)
                    {
                        // Only the file name is kept and joined to destFolder. For example, "\Hard
                        // Disk\ZalriVia\a.xml" copied into "\USB\ZalriVia_Backup\" becomes
                        // "\USB\ZalriVia_Backup\a.xml".
                        string name = Path.GetFileName(file);
                        string dest = Path.Combine(destFolder, name);
                        File.Copy(file, dest,true);
                    }

                    string[] folders = Directory.GetDirectories(sourceFolder);

                    foreach (string folder in folders)
                    {
                        // Each subfolder keeps its own name under destFolder, so the nesting depth
                        // of the source is reproduced exactly.
                        string name = Path.GetFileName(folder);
                        string dest = Path.Combine(destFolder, name);
                        // The first subfolder that fails stops the walk and returns false. Files
                        // and folders copied before it stay in place, which is why ImportSystem
                        // deletes its target before rolling back.
                        if (!CopyFolder(folder, dest))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a locked file or a full drive, ends the copy with false
                // and leaves the partial output behind.
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Copies the settings file and the twenty excavator slot files by name from one folder to
        /// another, skipping any that do not exist. Paths are built by plain string concatenation,
        /// so both folder arguments must end with a backslash. Otherwise "\A" + "x.dat" becomes
        /// "\Ax.dat". Returns true even when none of the files are present.
        /// </summary>
        private static bool CopyFiles(BackupImport_Input backupImport_Input,
                                      string sourceFolderPath,
                                      string destFolderPath)
        {
            try
            {
                // The destination is created first so that every File.Copy below has a folder to
                // write into.
                if (!Directory.Exists(destFolderPath))
                {
                    Directory.CreateDirectory(destFolderPath);
                }

                // Each block checks for the source file first, so an absent slot is skipped
                // instead of throwing. Each copy overwrites an existing file of the same name.
                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.ZalriViaSettingsFileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.ZalriViaSettingsFileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.ZalriViaSettingsFileName, true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator1FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator1FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator1FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator2FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator2FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator2FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator3FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator3FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator3FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator4FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator4FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator4FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator5FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator5FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator5FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator6FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator6FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator6FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator7FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator7FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator7FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator8FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator8FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator8FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator9FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator9FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator9FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator10FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator10FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator10FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator11FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator11FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator11FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator12FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator12FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator12FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator13FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator13FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator13FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator14FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator14FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator14FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator15FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator15FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator15FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator16FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator16FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator16FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator17FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator17FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator17FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator18FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator18FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator18FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator19FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator19FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator19FileName,
                        true
                        );
                }

                if (File.Exists(sourceFolderPath +
                    backupImport_Input.GetMainMenuForm.ex.Excavator20FileName))
                {
                    File.Copy(sourceFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator20FileName,
                        destFolderPath +
                        backupImport_Input.GetMainMenuForm.ex.Excavator20FileName,
                        true
                        );
                }

                // Reaching this point means every file that was present has been copied. A copy
                // that throws jumps to the catch, leaving the earlier files copied and the later
                // ones untouched.
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }

        }

        /// <summary>
        /// Method to copy a file, overwriting an existing destination file.
        /// </summary>
        /// <param name="sPathSourceFileName">Full path including filename that needs to be copied.</param>
        /// <param name="sDestinationFileName">Full path including filename where retrived data need to be stored.</param>
        /// <returns></returns>
        internal static bool CopyFile(string sPathSourceFileName, string sDestinationFileName)
        {
            // Overwrites the destination. An IOException, such as a missing source file, and any
            // other exception both give false, so the caller cannot tell them apart.
            try
            {
                File.Copy(sPathSourceFileName, sDestinationFileName, true);
                return true;
            }
            catch (IOException ioe)
            {
                ioe.ToString();
                return false;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        /// <summary>
        /// Method to decide if ZalriViaProgramUpdateAssistant is running,
        /// by looking up the process id stored when the assistant was started.
        /// </summary>
        /// <returns></returns>
        private static bool IsZalriViaProgramUpdateAssistantRunning()
        {
            try
            {
                // Zero is the field's initial value and means no assistant has been started from
                // this class in the current process.
                if (ZalriViaProgramUpdateAssistantProcessID == 0)
                {
                    return false;
                }
                // GetProcessById throws ArgumentException when no process with that id is running,
                // and the catch below turns that into false. Other exception types are not caught
                // here and pass to the caller. The returned Process object is not used.
                System.Diagnostics.Process.GetProcessById(ZalriViaProgramUpdateAssistantProcessID);

                return true;
            }
            catch (ArgumentException argEx)
            {
                argEx.ToString();

                return false;
            }
        }

        /// <summary>
        /// Worker-thread entry for the update search. After checking that the drive carries the
        /// four required program files, it makes sure the assistant process is running. It then
        /// either drives the replace handshake or compares versions, as chosen by
        /// BackupImport_Input. Each outcome is posted to the supervisor and closed with
        /// SearchForProgramUpdates_ExitConfirmed.
        /// </summary>
        internal static void SearchForProgramUpdates(object obj)
        {
            Object ThreadInfo = Thread.CurrentThread;
            BackupImport_Input backupImport_Input = (BackupImport_Input)obj;
            string sUSBDriveLetter = "";
            string sReply = "";
            string sSearchForUpdatesReply = "";
            // Versions are compared as single integers built from the dotted version with its
            // separators removed (see GetThisAssemblyVersionAsString).
            int iCurrentVersion = 0;
            string sCurrentVersion = "";
            int iNewVersion = 0;
            string sNewProgramVersionReply = "";


            try
            {
                //No failure at startup of the thread.
                bool bFailedAtStartup = false;
                bool bCancelledAtStartup = false;
                bool bFilesMissing = false;
                bool bUSBNotAttached = false;
                bool bUnknownException = false;
                WorkerThreadException_BackupImport currentWorkThreadException_BackupImport =
                                    new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                // All-false status first. Later failure paths post a new object with one flag
                // raised.
                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, currentWorkThreadException_BackupImport);

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    //Look if the files at location sPathSourceFileName exist exist
                    if (File.Exists(sUSBDriveLetter + backupImport_Input.GetMainMenuForm.ex.GetZalriViaExeSubPath)
                        && File.Exists(sUSBDriveLetter + backupImport_Input.GetMainMenuForm.ex.GetZalriViaProgramUpdateAssistantExeSubPath)
                        && File.Exists(sUSBDriveLetter + backupImport_Input.GetMainMenuForm.ex.GetOpenNETCFDllSubPath)
                        && File.Exists(sUSBDriveLetter + backupImport_Input.GetMainMenuForm.ex.GetCalriLioDllSubPath)
                        )
                    {
                        //Do not close the ZalriViaProgramUpdateAssistant task since it will hang on exit

                        sReply = "";

                        // Only the check branch assigns this flag. The replace branch reports
                        // success through its output object instead.
                        bool bUpdateFound = false;

                        // The assistant is started from the USB copy only when no running process
                        // is recorded, and the thread then waits 3000 ms. If nothing is listening
                        // by the first command, TcpClient throws SocketException and the command
                        // returns the text "SocketException".
                        if (!IsZalriViaProgramUpdateAssistantRunning())
                        {
                            StartZalriViaProgramUpdateAssistant(
                                                sUSBDriveLetter +
                                                backupImport_Input.GetMainMenuForm.ex.GetZalriViaProgramUpdateAssistantExeSubPath
                                                );

                            //wait a little for starting assistant
                            Thread.Sleep(3000);


                        }




                        // GetStartToReplaceZalriViaFiles selects the mode. True runs the
                        // three-step replace handshake; false only asks the assistant whether the
                        // drive holds a usable version.
                        if (backupImport_Input.GetStartToReplaceZalriViaFiles)
                        {
                            // Step 1 sends "NameOfUSBDriveIs_" followed by the drive string. Steps
                            // 1 and 2 each need the exact reply "Confirmed", so any error text
                            // from TCPConnectSendAndReadReply stops the sequence.
                            sReply = TCPConnectSendAndReadReply("NameOfUSBDriveIs_" + sUSBDriveLetter, backupImport_Input.GetTCPPortNumber);

                            if (sReply == "Confirmed")
                            {
                                sReply = TCPConnectSendAndReadReply("AreFilesOnUSBCompatible", backupImport_Input.GetTCPPortNumber);

                                if (sReply == "Confirmed")
                                {
                                    //bReady to start
                                    //Send command to start update

                                    //Start
                                    sReply = TCPConnectSendAndReadReply("StartToReplaceZalriViaFiles", backupImport_Input.GetTCPPortNumber);

                                    // Step 3 only requires the reply to start with the
                                    // acknowledgement text, so a reply with extra characters after
                                    // it still counts. Success posts an output constructed with
                                    // true and no flagged status.
                                    if (sReply.StartsWith("ReplaceZalriViaFilesCommandAcknowledged"))
                                    {
                                        //The server took the order to start replacing files. Report the success
                                        BackupImport_Output localBackupImport_Output = new BackupImport_Output(true);

                                        backupImport_Input.backupImportSupervisor.GetBackupImport_Output(ThreadInfo, localBackupImport_Output);

                                        backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                    }
                                    else  //sReply.StartsWith("ReplaceZalriViaFilesCommandAcknowledged")
                                    {
                                        //The server did not acknowledge the command
                                        bUSBNotAttached = true;
                                        // A missing acknowledgement is reported through
                                        // bUSBNotAttached, the same flag used for an absent drive
                                        // and for a failed step 1 below.
                                        WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                                new WorkerThreadException_BackupImport(bFailedAtStartup,
                                        bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                                        backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                                        backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                    }
                                }
                                else  //sReply.StartsWith("Confirmed")
                                {
                                    //At least on of the necessary files are missing. Report missing files
                                    bFilesMissing = true;
                                    // A refused compatibility check in replace mode is reported as
                                    // missing files.
                                    WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                            new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                                    backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                                    backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                }
                            }
                            else //sReply == "Confirmed"
                            {
                                //Server did not echo back confirm message
                                bUSBNotAttached = true;
                                // Step 1 not confirmed, which includes every error text such as
                                // "SocketException", reported with bUSBNotAttached.
                                WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                        new WorkerThreadException_BackupImport(bFailedAtStartup,
                                bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                                backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                            }

                        } //endof if (backupImport_Input.GetStartToReplaceZalriViaFiles)
                        else //else we want to check for updates
                        {
                            // Check mode first asks for the program configuration on the drive.
                            // ProgramConfigurationAllowed requires it to be in the same class as
                            // the installed configuration.
                            sSearchForUpdatesReply = TCPConnectSendAndReadReply("WhatIsNewProgramConfiguration", backupImport_Input.GetTCPPortNumber);

                            if (ProgramConfigurationAllowed(sSearchForUpdatesReply))
                            {
                                sReply = TCPConnectSendAndReadReply("AreFilesOnUSBCompatible", backupImport_Input.GetTCPPortNumber);

                                if (sReply == "Confirmed")
                                {
                                    sCurrentVersion = GetThisAssemblyVersionAsString();
                                    // The digits are parsed as a single int, so a long version can
                                    // exceed its range. "10.0.12345.6789" gives "100123456789",
                                    // above 2147483647, and Convert.ToInt32 throws
                                    // OverflowException into the catch.
                                    iCurrentVersion = Convert.ToInt32(sCurrentVersion);

                                    //Clear string out from return variable
                                    sReply = "";

                                    // With the example above the command sent is
                                    // "RunningZalriViaVersionIs_1234". The reply is taken as the
                                    // version number to compare against.
                                    sReply = TCPConnectSendAndReadReply("RunningZalriViaVersionIs_" + sCurrentVersion, backupImport_Input.GetTCPPortNumber);

                                    // Convert.ToInt32 throws on anything that is not an integer in
                                    // int range, such as "SocketException". Such replies end in
                                    // the catch and are reported as cancelled.
                                    iNewVersion = Convert.ToInt32(sReply);

                                    //Clear string out from return variable
                                    sNewProgramVersionReply = "";

                                    // The new-version text is fetched separately and only passed
                                    // on in the output. The comparison below uses the integer
                                    // reply from the previous command.
                                    sNewProgramVersionReply = TCPConnectSendAndReadReply("WhatIsNewZalriViaVersion",
                                                                                         backupImport_Input.GetTCPPortNumber);




                                    //If the version on USB is higher or equal to the installed version it is reported as an update
                                    if (iNewVersion >= iCurrentVersion)
                                    {
                                        // Equal versions also count as found. With 1234 installed,
                                        // a reply of 1234 or 1240 sets the flag, while 1200 does
                                        // not.
                                        bUpdateFound = true;
                                    }
                                    else
                                    {
                                        bUpdateFound = false;
                                    }

                                    //Give the system some extra time in case the USB-Hard disk
                                    //was plugged in just before the search
                                    Thread.Sleep(1500);

                                    // When found, the configuration and version texts go into the
                                    // output. bFilesMissing is still false on this path, so the
                                    // constructor receives false here, whereas the replace branch
                                    // passes true.
                                    if (bUpdateFound)
                                    {
                                        //Update found on USB. Return info
                                        BackupImport_Output localBackupImport_Output =
                                                          new BackupImport_Output(bFilesMissing);
                                        // The configuration text is the raw reply that
                                        // ProgramConfigurationAllowed accepted above.
                                        localBackupImport_Output.NewProgramConfiguration = sSearchForUpdatesReply;
                                        localBackupImport_Output.NewProgramVersion = sNewProgramVersionReply;

                                        backupImport_Input.backupImportSupervisor.GetBackupImport_Output(ThreadInfo, localBackupImport_Output);

                                        backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                    }
                                    else
                                    {
                                        //Files on USB hold an older version.
                                        BackupImport_Output localBackupImport_Output =
                                                  new BackupImport_Output(bFilesMissing);

                                        // An older version on the drive posts an output without
                                        // configuration or version text, and also a status with
                                        // bUnknownException raised. This is the only place in this
                                        // class that raises that flag.
                                        backupImport_Input.backupImportSupervisor.GetBackupImport_Output(ThreadInfo, localBackupImport_Output);

                                        bUnknownException = true;
                                        WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                                            new WorkerThreadException_BackupImport(bFailedAtStartup,
                                        bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                                        backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                                        backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                    }
                                }
                                else
                                {
                                    //At least on of the necessary files are missing. Report missing files
                                    bFilesMissing = true;
                                    WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                            new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                                    backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                                    backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                                }
                            }
                            else
                            {
                                // A configuration mismatch uses the single-argument constructor,
                                // which carries only the cancelled flag.
                                bCancelledAtStartup = true;
                                WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                        new WorkerThreadException_BackupImport(bCancelledAtStartup);
                                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                                backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                            }
                        } //endof check for updates
                    }
                    else
                    {
                        //At least on of the necessary files are missing. Report missing files
                            bFilesMissing = true;
                        // If any of the four required files is missing from the drive, that is
                        // reported before the assistant is started or contacted.
                        WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                                new WorkerThreadException_BackupImport(bFailedAtStartup,
                        bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                        backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                        backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();

                    }
                }
                else
                {
                    // No drive: reported with bUSBNotAttached, and no process is started.
                    bUSBNotAttached = true;
                    WorkerThreadException_BackupImport localWorkThreadException_BackupImport =
                            new WorkerThreadException_BackupImport(bFailedAtStartup,
                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                    backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, localWorkThreadException_BackupImport);
                    backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                //Some exception was thrown. Return exception information 

                bool bFailedAtStartup = false;
                // Exceptions here include the FormatException and OverflowException from the
                // version conversions. All of them are reported with bCancelledAtStartup.
                bool bCancelledAtStartup = true;
                bool bFilesMissing = false;
                bool bUSBNotAttached = false;
                bool bUnknownException = false;
                WorkerThreadException_BackupImport currentWorkThreadException_BackupImport =
                                    new WorkerThreadException_BackupImport(bFailedAtStartup,
                                    bCancelledAtStartup, bFilesMissing, bUSBNotAttached, bUnknownException);
                backupImport_Input.backupImportSupervisor.GetWorkerThreadException_BackupImport(ThreadInfo, currentWorkThreadException_BackupImport);
                backupImport_Input.backupImportSupervisor.SearchForProgramUpdates_ExitConfirmed();
            }
        }

        /// <summary>
        /// Reads the installed configuration through ProgramConfigClass and classifies it and the
        /// received one with MainMenuForm.bYellowLineProgramVersion. The update is allowed only
        /// when both get the same bool: two configurations that are both classed false are allowed,
        /// while one true and one false is refused.
        /// </summary>
        private static bool ProgramConfigurationAllowed(string sNewProgramConfiguration)
        {
            ProgramConfigClass programconfigclass = new ProgramConfigClass();

            //Read ZalriVia program configuration
            string sZalriViaProgramConfiguration = programconfigclass.READ_PROGRAM_CONFIGURATION();
            bool bZalriViaProgramConfiguration = MainMenuForm.bYellowLineProgramVersion(sZalriViaProgramConfiguration);

            //ZalriViaUpdateProgram configuration
            bool bProgramConfiguration = MainMenuForm.bYellowLineProgramVersion(sNewProgramConfiguration);

            //Compare program configurations
            if (bZalriViaProgramConfiguration == bProgramConfiguration)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lists excavator data files found in ZalriVia_Backup folders directly under the USB drive
        /// root. It returns three arrays aligned by index: the excavator name read from each file,
        /// the folder the file was found in (with a trailing backslash), and the slot file name.
        /// Entry k of each array describes the same file.
        /// </summary>
        internal static void SearchForExcavatorsToImport(MainMenuForm mainMenuForm,
                                            ref bool bUSBisAttached,
                                            ref int iNumberOfExcavatorsFound,
                                            ref string[] saExcavatorDatFilesOnUSB,
                                            ref string[] sFolderPath,
                                            ref string[] sExcavatorFileNames)
        {
            try
            {
                string sUSBDriveLetter = "";
                // The attached flag starts true and is cleared only when no drive is found. The
                // count and the first two arrays are reset here, but sExcavatorFileNames is
                // assigned only at the end, so an exception before then leaves the caller's array
                // unchanged.
                bUSBisAttached = true;
                iNumberOfExcavatorsFound = 0;
                saExcavatorDatFilesOnUSB = new string[0];
                // The ArrayList starts empty because it is built from the zero-length array just
                // assigned.
                ArrayList alExcavatorDatFilesOnUSB = new ArrayList(saExcavatorDatFilesOnUSB);
                sFolderPath = new string[0];
                ArrayList alFolderPath = new ArrayList(sFolderPath);
                ArrayList alExcavatorFileNames = new ArrayList();


                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    //Find all folders at USB-Hard disk drive or Memory com
                    string[] sFoldersAtUSBHardDrive = Directory.GetDirectories(sUSBDriveLetter);

                    //Loop to all found folders to look for ZalriVia_Backup folder
                    for (int i = 0; i < sFoldersAtUSBHardDrive.Length; i++)
                    {
                        //If "ZalriVia_Backup" is found in the complete path
                        if (UsefulStringMethods.Contains(sFoldersAtUSBHardDrive[i], ("\\" + "ZalriVia_Backup" + "\\").Replace("\\", "")))
                        {
                            // Only direct subfolders of the drive root are examined. The Replace
                            // strips the backslashes, so the text passed to
                            // UsefulStringMethods.Contains is just "ZalriVia_Backup". The appended
                            // backslash lets slot file names be concatenated directly below.
                            sFoldersAtUSBHardDrive[i] = sFoldersAtUSBHardDrive[i] + "\\";

                            //Then look for DatFiles in the "ZalriVia_Backup"
                            string sReadExNameResult = "";
                            // The twenty slot names are gathered into an array so one loop can
                            // check them in slot order 1 to 20. That order becomes the order of
                            // the results within each folder.
                            string[] sAllExcavatorDatFiles = new string[20];
                            sAllExcavatorDatFiles[0] = mainMenuForm.ex.Excavator1FileName;
                            sAllExcavatorDatFiles[1] = mainMenuForm.ex.Excavator2FileName;
                            sAllExcavatorDatFiles[2] = mainMenuForm.ex.Excavator3FileName;
                            sAllExcavatorDatFiles[3] = mainMenuForm.ex.Excavator4FileName;
                            sAllExcavatorDatFiles[4] = mainMenuForm.ex.Excavator5FileName;
                            sAllExcavatorDatFiles[5] = mainMenuForm.ex.Excavator6FileName;
                            sAllExcavatorDatFiles[6] = mainMenuForm.ex.Excavator7FileName;
                            sAllExcavatorDatFiles[7] = mainMenuForm.ex.Excavator8FileName;
                            sAllExcavatorDatFiles[8] = mainMenuForm.ex.Excavator9FileName;
                            sAllExcavatorDatFiles[9] = mainMenuForm.ex.Excavator10FileName;
                            sAllExcavatorDatFiles[10] = mainMenuForm.ex.Excavator11FileName;
                            sAllExcavatorDatFiles[11] = mainMenuForm.ex.Excavator12FileName;
                            sAllExcavatorDatFiles[12] = mainMenuForm.ex.Excavator13FileName;
                            sAllExcavatorDatFiles[13] = mainMenuForm.ex.Excavator14FileName;
                            sAllExcavatorDatFiles[14] = mainMenuForm.ex.Excavator15FileName;
                            sAllExcavatorDatFiles[15] = mainMenuForm.ex.Excavator16FileName;
                            sAllExcavatorDatFiles[16] = mainMenuForm.ex.Excavator17FileName;
                            sAllExcavatorDatFiles[17] = mainMenuForm.ex.Excavator18FileName;
                            sAllExcavatorDatFiles[18] = mainMenuForm.ex.Excavator19FileName;
                            sAllExcavatorDatFiles[19] = mainMenuForm.ex.Excavator20FileName;
                            for (int j = 0; j < 20; j++)
                            {
                                if (File.Exists(sFoldersAtUSBHardDrive[i] +
                                    sAllExcavatorDatFiles[j]))
                                {
                                    // Cleared for each file before ReadExcavatorNameGivenFilePath
                                    // fills it through ref.
                                    sReadExNameResult = "";

                                    //Read the excavator dat file to check that it is valid
                                    bCommandSuccessful = mainMenuForm.ex.ReadExcavatorNameGivenFilePath(
                                        sFoldersAtUSBHardDrive[i] +
                                        sAllExcavatorDatFiles[j],
                                        ref sReadExNameResult
                                        ); ;

                                    // The three lists and the count are updated together, keeping
                                    // the arrays aligned. A file that exists but fails to read is
                                    // skipped without any report.
                                    if (bCommandSuccessful)
                                    {
                                        //Add the excavator name and location in arrays
                                        alExcavatorDatFilesOnUSB.Add(sReadExNameResult);
                                        alFolderPath.Add(sFoldersAtUSBHardDrive[i]);
                                        alExcavatorFileNames.Add(sAllExcavatorDatFiles[j]);
                                        iNumberOfExcavatorsFound = iNumberOfExcavatorsFound + 1;
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    bUSBisAttached = false;
                }

                //Convert to string arrays
                saExcavatorDatFilesOnUSB = (string[])alExcavatorDatFilesOnUSB.ToArray(typeof(string)); ;
                // ToArray(typeof(string)) gives typed string arrays. With no drive or no matches,
                // each array is empty and the count is 0.
                sFolderPath = (string[])alFolderPath.ToArray(typeof(string)); ;
                sExcavatorFileNames = (string[])alExcavatorFileNames.ToArray(typeof(string)); ;
            }
            catch (Exception ex)
            {
                // Errors are swallowed, and the ref values keep whatever they held when the
                // exception occurred.
                ex.ToString();
            }
        }

        /// <summary>
        /// Method to search for all EvreNo Project files in the root
        /// of a USB-Hard Disk Drive or Memory Stick.
        /// User can then decide to import these files and the selection will be conferred to
        /// the import function.
        /// </summary>
        /// <param name="mainMenuForm"></param>
        /// <param name="bUSBisAttached"></param>
        /// <param name="iNumberOfProjectFilesFound"></param>
        /// <param name="saProjectFilesOnUSB"></param>
        /// <param name="sUSBpath"></param>
        internal static void SearchForProjectsToImportToEvreNo(MainMenuForm mainMenuForm,
                                            ref bool bUSBisAttached,
                                            ref int iNumberOfProjectFilesFound,
                                            ref string[] saProjectFilesOnUSB,
                                            ref string sUSBpath)
        {
            try
            {
                string sUSBDriveLetter = "";
                // Same reset pattern as the other scans. sUSBpath is written only when a drive is
                // found, so without one the caller's value is kept.
                bUSBisAttached = true;
                iNumberOfProjectFilesFound = 0;
                saProjectFilesOnUSB = new string[0];

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    // The drive string itself is the folder searched. It is handed back as
                    // sUSBpath because the names returned carry no folder part.
                    sUSBpath = sUSBDriveLetter;
                    if (Directory.Exists(sUSBpath))
                    {
                        //Find all project files in the RootPath
                        saProjectFilesOnUSB = Directory.GetFiles(sUSBpath);

                        // Directory.GetFiles lists only files directly in the drive root. Each
                        // full path is reduced to its bare file name. A name that cannot be
                        // extracted becomes an empty string, which then fails the extension test
                        // and is dropped.
                        for (int i = 0; i < saProjectFilesOnUSB.Length; i++)
                        {
                            saProjectFilesOnUSB[i] = ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(saProjectFilesOnUSB[i],
                                                                   sUSBpath);
                        }
                        //Remove unwanted files
                        saProjectFilesOnUSB = RemoveUnwantedFilesEvreNo(saProjectFilesOnUSB);
                        // The count is the filtered length: root files "a.sdf", "b.doc" and
                        // "c.XML" give 2.
                        iNumberOfProjectFilesFound = saProjectFilesOnUSB.Length;
                    }
                }
                else
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Delegates listing and filtering to UseFulIOMethods. GetAllFilesPathOnUSB gathers the
        /// paths and RemoveUnwantedFilesZalriViaProjects filters them, and the result keeps
        /// whatever form those helpers return.
        /// </summary>
        internal static void SearchForProjectsToImportToZalriVia(MainMenuForm mainMenuForm,
                                                                 ref bool bUSBisAttached,
                                                                 ref int iNumberOfProjectFilesFound,
                                                                 ref string[] saProjectFilesOnUSB)
        {
            try
            {
                string sUSBDriveLetter = "";
                bUSBisAttached = true;
                iNumberOfProjectFilesFound = 0;
                saProjectFilesOnUSB = new string[0];

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    // When the drive path reported by IsUSBHardDiskAttached does not exist as a
                    // directory, the flag stays true with a count of 0 and an empty array.
                    if (Directory.Exists(sUSBDriveLetter))
                    {
                        saProjectFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBDriveLetter);

                        //Remove unwanted files
                        saProjectFilesOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(saProjectFilesOnUSB);
                        iNumberOfProjectFilesFound = saProjectFilesOnUSB.Length;

                    }
                }
                else
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Same shape as the project scan, but filtered by
        /// UseFulIOMethods.RemoveUnwantedFilesZalriViaLocalisationFiles.
        /// </summary>
        internal static void SearchForLocalisationFilesToImportToZalriVia(MainMenuForm mainMenuForm,
                                                                          ref bool bUSBisAttached,
                                                                          ref int iNumberOfProjectFilesFound,
                                                                          ref string[] saProjectFilesOnUSB)
        {
            try
            {
                string sUSBDriveLetter = "";
                bUSBisAttached = true;
                iNumberOfProjectFilesFound = 0;
                saProjectFilesOnUSB = new string[0];

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    if (Directory.Exists(sUSBDriveLetter))
                    {
                        saProjectFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBDriveLetter);

                        //Remove unwanted files
                        saProjectFilesOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaLocalisationFiles(saProjectFilesOnUSB);
                        iNumberOfProjectFilesFound = saProjectFilesOnUSB.Length;

                    }
                }
                else
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

         /// <summary>
         /// Lists files through UseFulIOMethods.GetAllFilesPathOnUSB but filters with this class's
         /// own test for kof, xml and dxf. That test looks only at the text after the last dot, so
         /// it works on full paths as well as on bare names.
         /// </summary>
         internal static void SearchForBackGroundMapsToImportToZalriVia(MainMenuForm mainMenuForm,
                                                                        ref bool bUSBisAttached,
                                                                        ref int iNumberOfBackGroundMapFilesFound,
                                                                        ref string[] saBackGroundMapFilesOnUSB)
        {
            try
            {
                string sUSBDriveLetter = "";
                bUSBisAttached = true;
                iNumberOfBackGroundMapFilesFound = 0;
                saBackGroundMapFilesOnUSB = new string[0];

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    if (Directory.Exists(sUSBDriveLetter))
                    {
                        saBackGroundMapFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBDriveLetter);

                        //Remove unwanted files
                        saBackGroundMapFilesOnUSB = RemoveUnwantedFilesZalriViaBackGroundMap(saBackGroundMapFilesOnUSB);
                        iNumberOfBackGroundMapFilesFound = saBackGroundMapFilesOnUSB.Length;

                    }
                }
                else
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

         /// <summary>
         /// Works like the EvreNo scan, with root files only, reduced to bare names and then
         /// filtered, but against the geoid extension list. sUSBpath is set only when a drive is
         /// found.
         /// </summary>
         internal static void SearchForGeoidsToImportToZalriVia(MainMenuForm mainMenuForm,
                                            ref bool bUSBisAttached,
                                            ref int iNumberOfGeoidFilesFound,
                                            ref string[] saGeoidFilesOnUSB,
                                            ref string sUSBpath)
         {
             try
             {
                 string sUSBDriveLetter = "";
                 bUSBisAttached = true;
                 iNumberOfGeoidFilesFound = 0;
                 saGeoidFilesOnUSB = new string[0];

                 //Look if USB dive is attached to hand held
                 if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                 {
                     sUSBpath = sUSBDriveLetter;
                     if (Directory.Exists(sUSBpath))
                     {
                         //Find all project files in the RootPath
                         saGeoidFilesOnUSB = Directory.GetFiles(sUSBpath);

                           // Each full path is cut down to its bare name first, so the array
                           // handed back holds names relative to sUSBpath.
                           for (int i = 0; i < saGeoidFilesOnUSB.Length; i++)
                            {
                                saGeoidFilesOnUSB[i] = ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(saGeoidFilesOnUSB[i],
                                                                       sUSBpath);
                            }
                           //Remove unwanted files
                           saGeoidFilesOnUSB = RemoveUnwantedFilesZalriViaGeoid(saGeoidFilesOnUSB);
                           iNumberOfGeoidFilesFound = saGeoidFilesOnUSB.Length;
                     }
                 }
                 else
                 {
                     bUSBisAttached = false;
                 }
             }
             catch (Exception ex)
             {
                 ex.ToString();
             }
         }

        /// <summary>
        /// Method to remove unwanted files from the array sAllFiles
        /// by only accepting files with endings in string arry sAllowedFileEndingEvreNo.
        /// 
        /// Note the endings are compared in upper case, so the case of the file ending
        /// does not matter.
        /// </summary>
        /// <param name="sIncoming"></param>
        /// <returns></returns>
        private static string[] RemoveUnwantedFilesEvreNo(string[] sIncoming)
        {
            // Builds the result by copying into an array one element longer for each accepted
            // name, so input order is kept: {"a.sdf", "b.doc", "c.XML"} becomes {"a.sdf",
            // "c.XML"}. An empty input returns an empty array. A null element throws in the
            // extension test and passes to the calling scan's catch.
            string[] sTempGrowing = new string[0];
            string[] sOutgoing = new string[0];

            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (ValidProjectFileToImportToEvreNo(sIncoming[i]))
                {
                    sTempGrowing = new string[sOutgoing.Length + 1];

                    for (int j = 0; j < sOutgoing.Length; j++)
                    {
                        sTempGrowing[j] = sOutgoing[j];
                    }
                    //we know the sifference is 1. Hence we do not have to evaluate 
                    //sIncoming.Length-sOutgoing.Length.
                    sTempGrowing[sOutgoing.Length] = sIncoming[i];
                    sOutgoing = sTempGrowing;
                }
            }
            return sOutgoing;
        }

        /// <summary>
        /// Same growing-array filter as RemoveUnwantedFilesEvreNo, using the background-map
        /// extensions.
        /// </summary>
        private static string[] RemoveUnwantedFilesZalriViaBackGroundMap(string[] sIncoming)
        {
            string[] sTempGrowing = new string[0];
            string[] sOutgoing = new string[0];

            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (ValidBackGroundMapFileToImportToZalriVia(sIncoming[i]))
                {
                    sTempGrowing = new string[sOutgoing.Length + 1];

                    for (int j = 0; j < sOutgoing.Length; j++)
                    {
                        sTempGrowing[j] = sOutgoing[j];
                    }
                    //we know the sifference is 1. Hence we do not have to evaluate 
                    //sIncoming.Length-sOutgoing.Length.
                    sTempGrowing[sOutgoing.Length] = sIncoming[i];
                    sOutgoing = sTempGrowing;
                }
            }
            return sOutgoing;
        }

        /// <summary>
        /// Same growing-array filter, using the geoid extensions.
        /// </summary>
        private static string[] RemoveUnwantedFilesZalriViaGeoid(string[] sIncoming)
        {
            string[] sTempGrowing = new string[0];
            string[] sOutgoing = new string[0];

            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (ValidGeoidFileToImportToZalriVia(sIncoming[i]))
                {
                    sTempGrowing = new string[sOutgoing.Length + 1];

                    for (int j = 0; j < sOutgoing.Length; j++)
                    {
                        sTempGrowing[j] = sOutgoing[j];
                    }
                    //we know the sifference is 1. Hence we do not have to evaluate 
                    //sIncoming.Length-sOutgoing.Length.
                    sTempGrowing[sOutgoing.Length] = sIncoming[i];
                    sOutgoing = sTempGrowing;
                }
            }
            return sOutgoing;
        }

        /// <summary>
        /// Method to extract everything after the last dot (.) from file name, set in upper case and if 
        /// it match a value in the array sAllowedFileEnding return true else return false
        /// </summary>
        /// <param name="sFileNameIncoming"></param>
        /// <returns></returns>
         private static bool ValidProjectFileToImportToEvreNo(string sFileNameIncoming)
        {
            // Splitting on '.' and taking the last piece gives the extension. A name without a dot
            // yields the whole name, so a file called exactly "xml" passes, and "a.tar.sdf" passes
            // on "sdf". An empty string splits into one empty piece and fails.
            char[] dot = { '.' };
            string[] sBackSeparated = sFileNameIncoming.Split(dot);

            for (int i = 0; i < sAllowedFileEndingEvreNo.Length; i++)
            {
                if ((sBackSeparated[sBackSeparated.Length - 1]).ToUpper() ==
                       sAllowedFileEndingEvreNo[i].ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A name ending in a dot, such as "map.", leaves an empty last piece and is rejected.
        /// </summary>
        private static bool ValidBackGroundMapFileToImportToZalriVia(string sFileNameIncoming)
        {
            char[] dot = { '.' };
            string[] sBackSeparated = sFileNameIncoming.Split(dot);

            for (int i = 0; i < sAllowedFileEndingBackGroundMap.Length; i++)
            {
                if ((sBackSeparated[sBackSeparated.Length - 1]).ToUpper() ==
                       sAllowedFileEndingBackGroundMap[i].ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matching is by extension only: "model.GRD" passes, while "model.grd.bak" fails because
        /// only "bak" is compared.
        /// </summary>
        private static bool ValidGeoidFileToImportToZalriVia(string sFileNameIncoming)
        {
            char[] dot = { '.' };
            string[] sBackSeparated = sFileNameIncoming.Split(dot);

            for (int i = 0; i < sAllowedFileEndingGeoid.Length; i++)
            {
                if ((sBackSeparated[sBackSeparated.Length - 1]).ToUpper() ==
                       sAllowedFileEndingGeoid[i].ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

         /// <summary>
        /// Method to extract the file name from the complete path.
        /// An empty string is returned if no file name is found.
        /// </summary>
        /// <param name="sCompletePath"></param>
        /// <param name="sDirectoryPath"></param>
        internal static string ExtractFileNameFromCompletePathAndRemoveUnwantedFiles(string sCompletePath, string sDirectoryPath)
        {
            try
            {
                //Find the last slash in the complete narrow path string            
                int iLastSlashPosition = 0;
                // Walks backward from the last character, with i as the distance from the end, and
                // stops at the first backslash. Only indices 1 to Length-1 are examined, so a
                // backslash at index 0 is never found and "\a.sdf" returns empty. The method does
                // no filtering; callers filter afterwards.
                for (int i = 1; i < sCompletePath.Length; i++)
                {
                    if (sCompletePath.Substring(sCompletePath.Length - i, 1) == "\\")
                    {
                        iLastSlashPosition = i;
                        break;
                    }
                }

                string sNarrowPath = "";
                // A distance of 1 means the path ends with a backslash, so there is no name and
                // empty text is returned. Example: "\Hard Disk\a.sdf" has 16 characters, the
                // backslash sits 6 from the end, and characters 11 to 15 give "a.sdf".
                if (iLastSlashPosition >= 2)
                {
                    for (int i = 1; i < iLastSlashPosition; i++)
                    {
                        sNarrowPath = sNarrowPath + 
                            sCompletePath.Substring(
                                                    sCompletePath.Length-iLastSlashPosition+i,
                                                    1
                                                    );
                    }
                    return sNarrowPath;
                }
                else
                {
                    return sNarrowPath;
                }
            }
            catch (Exception ex)
            {
                // Any exception, a null path for example, returns an empty name, which the
                // extension filters then drop.
                ex.ToString();
                return "";
            }
        }
        

        /// <summary>
        /// Method to send a close request to the ZalriViaProgramUpdateAssistant.
        /// </summary>
        /// <param name="iTCPPortNumber"></param>
        internal static void CloseZalriViaProgramUpdateAssistant(int iTCPPortNumber)
        {
            // The flag is set to true where it is declared, so each call sends "Close" over a
            // fresh connection. The reply is discarded, including the error texts returned when
            // nothing is listening.
            bool bFoundExcavatorsDataAcquisitionDevice = true;

            if (bFoundExcavatorsDataAcquisitionDevice)
            {
                //Send Close request
                TCPConnectSendAndReadReply("Close", iTCPPortNumber);
            }
        }

        /// <summary>
        /// Method to start the ZalriViaProgramUpdateAssistant exe and store
        /// its process id and main window handle.
        /// </summary>
        /// <param name="sPathForZalriViaProgramUpdateAssistant"></param>
        private static void StartZalriViaProgramUpdateAssistant(string sPathForZalriViaProgramUpdateAssistant)
        {
            try
            {
                
                // A Process with only FileName set. Start launches the path and returns without
                // waiting for the program to finish.
                System.Diagnostics.Process localProcess = new System.Diagnostics.Process();
                localProcess.StartInfo.FileName = sPathForZalriViaProgramUpdateAssistant;

                localProcess.Start();
                // The id is kept for IsZalriViaProgramUpdateAssistantRunning. If Start throws, the
                // catch leaves both static fields at their previous values.
                ZalriViaProgramUpdateAssistantProcessID = localProcess.Id;

                ZalriViaProgramUpdateAssistantMainWindowHandle = localProcess.MainWindowHandle;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        /// <summary>
        /// Method to send commands and read replies from the
        /// ZalriViaProgramUpdateAssistant running on the same device.
        /// A new TCP connection to localhost is opened for each command
        /// and the first reply is returned as an ASCII string.
        /// </summary>
        /// <param name="sMessage"></param>
        /// <param name="iTCPPortNumber"></param>
        /// <returns></returns>
        private static string TCPConnectSendAndReadReply(string sMessage, int iTCPPortNumber)
        {
            // Each call opens a new connection to localhost on the given port, writes the message
            // as ASCII, performs one Read of up to 256 bytes and returns that chunk decoded as
            // ASCII. A longer reply, or one arriving in several pieces, yields only the first
            // chunk. A connection closed with no data gives an empty string.
            try
            {
                // Create a TcpClient.
                // Note, for this client to work you need to have a TcpServer 
                // connected to the same address as specified by the server, port
                // combination.
                client = new TcpClient("localhost", iTCPPortNumber); //Syntax new TcpClient(server, port)

                // Translate the passed message into ASCII and store it as a Byte array.
                DataByteArray = System.Text.Encoding.ASCII.GetBytes(sMessage);

                // Get a client stream for reading and writing.
                stream = client.GetStream();

                // Send the message to the connected TcpServer. 
                stream.Write(DataByteArray, 0, DataByteArray.Length);

                // Buffer to store the response bytes.
                DataByteArray = new Byte[256];

                // String to store the response ASCII representation.
                sMessageReply = String.Empty;

                // Read the first batch of the TcpServer response bytes.
                int iBytesRecived = stream.Read(DataByteArray, 0, DataByteArray.Length);
                // Decoding only iBytesRecived bytes keeps the unused tail of the buffer out of the
                // reply. A 9-byte "Confirmed" decodes to exactly that text and can pass the
                // equality checks in SearchForProgramUpdates.
                sMessageReply = System.Text.Encoding.ASCII.GetString(DataByteArray, 0, iBytesRecived);

                return sMessageReply;
            }
            catch (ArgumentNullException ae)
            {
                ae.ToString();
                // Errors become fixed texts instead of exceptions. None of them equals "Confirmed"
                // or starts with the acknowledgement text, so the callers' reply checks treat them
                // as refusals, while Convert.ToInt32 throws on them.
                return "ArgumentNullException";
            }
            catch (SocketException se)
            {
                se.ToString();
                // Returned, for example, when the connection is refused because the assistant is
                // not yet listening after the 3000 ms wait.
                return "SocketException";
            }
            catch (Exception ex)
            {
                ex.ToString();
                return "Exception";
            }
        }

        private static string GetThisAssemblyVersionAsString()
        {
            try
            {
                // The version is read from the exe in the Startup folder under the directory
                // returned by BribeNia.PathsNeededForStartup.GetRootDriveDirectory, not from the
                // assembly currently executing. The path is concatenated directly, so that root
                // string must end with a backslash.
                Assembly assembly;

                //Load from exe in the Startup folder of the root directory
                assembly = Assembly.LoadFrom(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() +@"Startup\"+"ZalriVia.exe");
                

                AssemblyName assemblyName = assembly.GetName();

                string sRunningVersion = assemblyName.Version.ToString();

                //Remove commas and dots in string no matter how many and where they exist
                sRunningVersion = RemoveCommaOrDotInString(sRunningVersion);

                //Note that comma or dots are removed
                return sRunningVersion;
            }
            catch (Exception ex)
            {
                ex.ToString();
                // An empty string on failure, which the caller's Convert.ToInt32 rejects with
                // FormatException.
                return "";
            }
        }

        /// <summary>
        /// Method to remove all commas or dots in the string. 
        /// The method is developed to convert for instance 1.1111.11.1 to 1111111 etc.
        /// </summary>
        /// <param name="sStringToCheck"></param>
        /// <returns></returns>
        private static string RemoveCommaOrDotInString(string sStringToCheck)
        {
            //The returning string we are building
            string sReturningString = "";

            //Loop the complete input string character by character
            for (int j = 0; j < sStringToCheck.Length; j++)
            {
                //Add non unwanted characters
                if (sStringToCheck.Substring(j, 1) != "," &&
                    sStringToCheck.Substring(j, 1) != ".")
                {
                    sReturningString = sReturningString + sStringToCheck.Substring(j, 1);
                }
            }
            return sReturningString;
        }

        /// <summary>
        /// Same shape as the project and localisation scans, with
        /// UseFulIOMethods.RemoveUnwantedFilesZalriViaCSVFiles as the filter. Without a drive it
        /// returns the flag false, a count of 0 and an empty array.
        /// </summary>
        internal static void SearchForCSVFilesToImportToZalriVia(MainMenuForm mainMenuForm,
                                                        ref bool bUSBisAttached,
                                                        ref int iNumberOfProjectFilesFound,
                                                        ref string[] saProjectFilesOnUSB)
        {
            try
            {
                string sUSBDriveLetter = "";
                bUSBisAttached = true;
                iNumberOfProjectFilesFound = 0;
                saProjectFilesOnUSB = new string[0];

                //Look if USB dive is attached to hand held
                if (BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBDriveLetter))
                {
                    if (Directory.Exists(sUSBDriveLetter))
                    {
                        saProjectFilesOnUSB = UseFulIOMethods.GetAllFilesPathOnUSB(sUSBDriveLetter);

                        //Remove unwanted files
                        saProjectFilesOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaCSVFiles(saProjectFilesOnUSB);
                        // The count always matches the filtered array, and it stays 0 when the
                        // drive path does not exist as a directory.
                        iNumberOfProjectFilesFound = saProjectFilesOnUSB.Length;

                    }
                }
                else
                {
                    bUSBisAttached = false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
