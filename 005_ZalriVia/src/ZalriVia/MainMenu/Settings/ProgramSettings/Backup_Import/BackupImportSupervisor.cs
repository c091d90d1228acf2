/*
 * Runs backup, import and program-update search on thread-pool workers and turns their results
 * into events raised on the UI thread. A Start method packs this supervisor, the main menu form,
 * the port number and a replace flag into an input object, then queues the matching worker method.
 * Results come back through the two Get methods, which store the worker's exception record and
 * output, and through the three ExitConfirmed methods, which pick which event to raise. Each of
 * these five entry points checks InvokeRequired and, when called off the UI thread, re-posts
 * itself with BeginInvoke, so the stored fields are written and the events raised only on the UI
 * thread. An ExitConfirmed call reads whatever record and output were stored before it, so those
 * must arrive first for the outcome to match the current run.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethodsIO;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import {
   internal class BackupImportSupervisor : ZalriViaForm {

      /// <summary>
      /// With this false, every Console diagnostic in the class is skipped; no code shown here sets
      /// it.
      /// </summary>
      private bool bDEBUG = false;
      /// <summary>
      /// Static, so every supervisor instance hands the same value to its workers through
      /// BackupImport_Input.
      /// </summary>
      private static int iTCPPortNumber = 0x11;
      /// <summary>
      /// Holds the last output stored by GetBackupImport_Output;
      /// SearchForProgramUpdates_ExitConfirmed reads it on the no-exception path.
      /// </summary>
      private BackupImport_Output backupImport_Output;
      /// <summary>
      /// Holds the last exception record stored by GetWorkerThreadException_BackupImport; nothing
      /// shown clears it, so it stays until a later call replaces it.
      /// </summary>
      private WorkerThreadException_BackupImport workerThreadException_BackupImport;

      internal event IllegalProgramUpdateExceptionEventHandler IllegalProgramUpdateException;
      internal event ExceptionDuringBackupOrImportEventHandler ExceptionDuringBackupOrImport;
      internal event ImportFilesNotValidExceptionEventHandler ImportFilesNotValidException;
      internal event NoAttachedUSBExceptionEventHandler NoAttachedUSBException;
      internal event BackupCompletedSuccessfullyEventHandler BackupCompletedSuccessfully;
      internal event ImportCompletedSuccessfullyEventHandler ImportCompletedSuccessfully;
      internal event OlderZalriViaExeFileFoundEventHandler OlderZalriViaExeFileFound;
      /// <summary>
      /// Unlike the other events, its handlers also receive the new version and configuration
      /// strings taken from backupImport_Output.
      /// </summary>
      internal event NewSoftwareVersionFoundReadyToUpgradeEventHandler NewSoftwareVersionFoundReadyToUpgrade;
      internal event ReplaceZalriViaFilesCommandAcknowledgedEventHandler ReplaceZalriViaFilesCommandAcknowledged;

      internal int GetTCPPortNumber {
         get {
            return iTCPPortNumber;
         }
      }

      /// <summary>
      /// The stored form is passed to every worker input and is also used by
      /// ImportSystem_ExitConfirmed.
      /// </summary>
      internal BackupImportSupervisor(MainMenuForm mainMenuFormIncoming) {
         mainMenuForm = mainMenuFormIncoming;
      }

      /// <summary>
      /// Raises the event only when at least one handler is subscribed; with none, nothing happens.
      /// </summary>
      private void OnIllegalProgramUpdateException(EventArgs e) {
         if(IllegalProgramUpdateException != null) {
            IllegalProgramUpdateException.Invoke(this, e);
         }
      }

      private void OnExceptionDuringBackupOrImport(EventArgs e) {
         if(ExceptionDuringBackupOrImport != null) {
            ExceptionDuringBackupOrImport.Invoke(this, e);
         }
      }

      private void OnImportFilesNotValidException(EventArgs e) {
         if(ImportFilesNotValidException != null) {
            ImportFilesNotValidException.Invoke(this, e);
         }
      }

      private void OnNoAttachedUSBException(EventArgs e) {
         if(NoAttachedUSBException != null) {
            NoAttachedUSBException.Invoke(this, e);
         }
      }

      private void OnBackupCompletedSuccessfully(EventArgs e) {
         if(BackupCompletedSuccessfully != null) {
            BackupCompletedSuccessfully.Invoke(this, e);
         }
      }

      private void OnImportCompletedSuccessfully(EventArgs e) {
         if(ImportCompletedSuccessfully != null) {
            ImportCompletedSuccessfully.Invoke(this, e);
         }
      }

      private void OnOlderZalriViaExeFileFound(EventArgs e) {
         if(OlderZalriViaExeFileFound != null) {
            OlderZalriViaExeFileFound.Invoke(this, e);
         }
      }

      /// <summary>
      /// Same null check as the other helpers, but it forwards the two strings as well.
      /// </summary>
      private void OnNewSoftwareVersionFoundReadyToUpgrade(string sNewProgramVersion, string sNewProgramConfiguration, EventArgs e) {
         if(NewSoftwareVersionFoundReadyToUpgrade != null) {
            NewSoftwareVersionFoundReadyToUpgrade.Invoke(this, sNewProgramVersion, sNewProgramConfiguration, e);
         }
      }

      private void OnReplaceZalriViaFilesCommandAcknowledged(EventArgs e) {
         if(ReplaceZalriViaFilesCommandAcknowledged != null) {
            ReplaceZalriViaFilesCommandAcknowledged.Invoke(this, e);
         }
      }

      /// <summary>
      /// Called from any thread. Off the UI thread, it re-posts itself with BeginInvoke and returns
      /// at once, so the field is written later on the UI thread and not before the caller
      /// continues.
      /// </summary>
      internal void GetWorkerThreadException_BackupImport(object sender, WorkerThreadException_BackupImport workerThreadException_BackupImportIncoming) {
         if(!this.InvokeRequired) {
            if(bDEBUG) {
               Console.Write("\nGetWorkerThreadException_BackupImport(): workerThreadException_BackupImport = workerThreadException_BackupImportIncoming;");
            }
            this.workerThreadException_BackupImport = workerThreadException_BackupImportIncoming;
         } else {
            // Calls posted with BeginInvoke run on the UI thread in the order they were posted, so
            // a record posted before an ExitConfirmed call is stored before that call reads it.
            GetWorkerThreadException_BackupImportHandler getWorkerThreadException_BackupImport2 = new GetWorkerThreadException_BackupImportHandler(GetWorkerThreadException_BackupImport);
            this.BeginInvoke(getWorkerThreadException_BackupImport2, new object[] {
               sender,
               workerThreadException_BackupImportIncoming
            });
         }
      }

      /// <summary>
      /// Same marshalling as GetWorkerThreadException_BackupImport: the output is written only on
      /// the UI thread, possibly after the caller has returned.
      /// </summary>
      internal void GetBackupImport_Output(object sender, BackupImport_Output backupImport_OutputIncoming) {
         if(!this.InvokeRequired) {
            if(bDEBUG) {
               Console.Write("\nGetBackupImport_Output(): backupImport_Output = backupImport_OutputIncoming;");
            }
            this.backupImport_Output = backupImport_OutputIncoming;
         } else {
            GetBackupImport_OutputHandler getBackupImport_Output2 = new GetBackupImport_OutputHandler(GetBackupImport_Output);
            this.BeginInvoke(getBackupImport_Output2, new object[] {
               sender,
               backupImport_OutputIncoming
            });
         }
      }

      /// <summary>
      /// Raises exactly one outcome event for a finished backup. NoAttachedUSBException takes
      /// priority over BackupException; for example, if both flags are true, only
      /// NoAttachedUSBException is raised. If no record is stored, or neither flag is set, the
      /// backup counts as successful. ImportException is not consulted here.
      /// </summary>
      internal void SystemBackup_ExitConfirmed() {
         bool bExceptionEncountered = false;
         if(!this.InvokeRequired) {
            if(workerThreadException_BackupImport != null) {
               if(workerThreadException_BackupImport.NoAttachedUSBException) {
                  bExceptionEncountered = true;
                  if(NoAttachedUSBException != null) {
                     NoAttachedUSBException(this, EventArgs.Empty);
                  }
               } else if(workerThreadException_BackupImport.BackupException) {
                  bExceptionEncountered = true;
                  if(ExceptionDuringBackupOrImport != null) {
                     ExceptionDuringBackupOrImport.Invoke(this, EventArgs.Empty);
                  }
               }
            }

            // Reached when the record is null or when neither checked flag is set; either way the
            // backup is reported as successful.
            if(!bExceptionEncountered) {
               if(bDEBUG) {
                  Console.WriteLine("\nSystemBackupCompleted: BackupCompletedSuccessfully event fired");
               }
               if(BackupCompletedSuccessfully != null) {
                  BackupCompletedSuccessfully.Invoke(this, EventArgs.Empty);
               }
            }

         } else {
            // Re-posted with no arguments; the re-entered call reads the fields as they stand when
            // it runs on the UI thread.
            SystemBackup_ExitConfirmedHandler systemBackup_ExitConfirmed = new SystemBackup_ExitConfirmedHandler(SystemBackup_ExitConfirmed);
            this.BeginInvoke(systemBackup_ExitConfirmed);
         }
      }

      /// <summary>
      /// Finishes an import. It first makes the nine calls below and then checks the exception
      /// flags in this order: ImportFilesNotValidException, NoAttachedUSBException,
      /// ImportException. Only the first flag that is set raises its event. BackupException is not
      /// consulted, so a record carrying only that flag counts as success.
      /// </summary>
      internal void ImportSystem_ExitConfirmed() {
         bool bExceptionEncountered = false;
         if(!this.InvokeRequired) {
            if(bDEBUG) {
               Console.WriteLine("\nImportSystem_ExitConfirmed: Invoke not required.");
            }

            // These calls come before the flag checks, so they run whether or not the import
            // reported an exception.
            mainMenuForm.ex.ReLoad();
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

            // A null record falls through to the success event, the same as a record with none of
            // the three import flags set.
            if(workerThreadException_BackupImport != null) {
               if(workerThreadException_BackupImport.ImportFilesNotValidException) {
                  bExceptionEncountered = true;
                  if(ImportFilesNotValidException != null) {
                     ImportFilesNotValidException.Invoke(this, EventArgs.Empty);
                  }
               } else if(workerThreadException_BackupImport.NoAttachedUSBException) {
                  bExceptionEncountered = true;
                  if(NoAttachedUSBException != null) {
                     NoAttachedUSBException(this, EventArgs.Empty);
                  }
               } else if(workerThreadException_BackupImport.ImportException) {
                  bExceptionEncountered = true;
                  if(ExceptionDuringBackupOrImport != null) {
                     ExceptionDuringBackupOrImport.Invoke(this, EventArgs.Empty);
                  }
               }
            }

            if(!bExceptionEncountered) {
               if(bDEBUG) {
                  Console.WriteLine("\nImportSystem_ExitConfirmed: ImportCompletedSuccessfully event fired");
               }
               if(ImportCompletedSuccessfully != null) {
                  ImportCompletedSuccessfully.Invoke(this, EventArgs.Empty);
               }
            }
         } else {
            ImportSystem_ExitConfirmedHandler importSystem_ExitConfirmed = new ImportSystem_ExitConfirmedHandler(ImportSystem_ExitConfirmed);
            this.BeginInvoke(importSystem_ExitConfirmed);
         }
      }

      /// <summary>
      /// Finishes an update search. Five flags are checked in priority order: files not valid,
      /// older exe found, no USB, illegal configuration, import exception. Only the first one that
      /// is set raises its event. If none is set, backupImport_Output decides between the
      /// acknowledgement event and the ready-to-upgrade event.
      /// </summary>
      internal void SearchForProgramUpdates_ExitConfirmed() {
         bool bExceptionEncountered = false;
         if(!this.InvokeRequired) {
            if(workerThreadException_BackupImport != null) {
               if(workerThreadException_BackupImport.ImportFilesNotValidException) {
                  bExceptionEncountered = true;
                  if(ImportFilesNotValidException != null) {
                     ImportFilesNotValidException.Invoke(this, EventArgs.Empty);
                  }
               } else if(workerThreadException_BackupImport.OlderZalriViaExeFileFound) {
                  bExceptionEncountered = true;
                  if(OlderZalriViaExeFileFound != null) {
                     OlderZalriViaExeFileFound.Invoke(this, EventArgs.Empty);
                  }
                  if(bDEBUG) {
                     Console.WriteLine("\nSearchForProgramUpdates_ExitConfirmed: OlderZalriViaExeFileFound event fired");
                  }
               } else if(workerThreadException_BackupImport.NoAttachedUSBException) {
                  bExceptionEncountered = true;
                  if(NoAttachedUSBException != null) {
                     NoAttachedUSBException.Invoke(this, EventArgs.Empty);
                  }
                  if(bDEBUG) {
                     Console.WriteLine("\nSearchForProgramUpdates_ExitConfirmed: NoAttachedUSBException event fired");
                  }
               } else if(workerThreadException_BackupImport.IllegalProgramConfigurationException) {
                  bExceptionEncountered = true;
                  if(IllegalProgramUpdateException != null) {
                     IllegalProgramUpdateException.Invoke(this, EventArgs.Empty);
                  }
               } else if(workerThreadException_BackupImport.ImportException) {
                  bExceptionEncountered = true;
                  if(ExceptionDuringBackupOrImport != null) {
                     ExceptionDuringBackupOrImport.Invoke(this, EventArgs.Empty);
                  }
               }
            }

            if(!bExceptionEncountered) {
               // Dereferenced without a null check, so GetBackupImport_Output must have stored an
               // output before this point whenever no exception flag is set.
               if(backupImport_Output.GetReplaceZalriViaFilesCommandAcknowledged) {
                  if(ReplaceZalriViaFilesCommandAcknowledged != null) {
                     ReplaceZalriViaFilesCommandAcknowledged.Invoke(this, EventArgs.Empty);
                  }
                  if(bDEBUG) {
                     Console.WriteLine("\nSearchForProgramUpdates_ExitConfirmed: ReplaceZalriViaFilesCommandAcknowledged event fired");
                  }
               } else {
                  if(NewSoftwareVersionFoundReadyToUpgrade != null) {
                     NewSoftwareVersionFoundReadyToUpgrade.Invoke(this, backupImport_Output.NewProgramVersion, backupImport_Output.NewProgramConfiguration, EventArgs.Empty);
                  }
                  if(bDEBUG) {
                     Console.WriteLine("\nSearchForProgramUpdates_ExitConfirmed: NewSoftwareVersionFoundReadyToUpgrade event fired");
                  }
               }
            }
         } else {
            // Re-posted so that the flag checks and event raising happen on the UI thread.
            SearchForProgramUpdates_ExitConfirmedHandler searchForProgramUpdates_ExitConfirmed = new SearchForProgramUpdates_ExitConfirmedHandler(SearchForProgramUpdates_ExitConfirmed);
            this.BeginInvoke(searchForProgramUpdates_ExitConfirmed);
         }
      }

      /// <summary>
      /// Returns as soon as the work item is queued. The worker gets this supervisor inside its
      /// input, which gives it a way back to report results.
      /// </summary>
      internal void StartSystemBackup() {
         if(bDEBUG) {
            Console.WriteLine("\nStartSystemBackup() entered");
         }
         // Backup never asks for program files to be replaced, so the flag is false.
         BackupImport_Input backupImport_Input = new BackupImport_Input(this, mainMenuForm, iTCPPortNumber, false);
         ThreadPool.QueueUserWorkItem(new WaitCallback(BackupImportMethods.SystemBackUp), backupImport_Input);
         if(bDEBUG) {
            Console.WriteLine("\nBackupImportSupervisor executed QueueUserWorkItem(SystemBackUp) ");
         }
      }

      internal void StartSystemImport() {
         if(bDEBUG) {
            Console.WriteLine("\nStartSystemImport() entered");
         }
         BackupImport_Input backupImport_Input = new BackupImport_Input(this, mainMenuForm, iTCPPortNumber, false);
         // Queued on the thread pool like the backup; completion is reported later through
         // ImportSystem_ExitConfirmed, which runs on the UI thread.
         ThreadPool.QueueUserWorkItem(new WaitCallback(BackupImportMethods.ImportSystem), backupImport_Input);
         if(bDEBUG) {
            Console.WriteLine("\nBackupImportSupervisor executed QueueUserWorkItem(ImportSystem) ");
         }
      }

      /// <summary>
      /// With the flag true, the worker is asked to replace the program files. A completion
      /// carrying the acknowledgement then raises ReplaceZalriViaFilesCommandAcknowledged instead
      /// of NewSoftwareVersionFoundReadyToUpgrade.
      /// </summary>
      internal void StartSearchForProgramUpdates(bool bStartToReplaceZalriViaFilesIncoming) {
         if(bDEBUG) {
            Console.WriteLine("\nStartSearchForProgramUpdates() entered");
         }
         // Only this start method forwards the caller's replace flag; the other two always pass
         // false.
         BackupImport_Input backupImport_Input = new BackupImport_Input(this, mainMenuForm, iTCPPortNumber, bStartToReplaceZalriViaFilesIncoming);
         ThreadPool.QueueUserWorkItem(new WaitCallback(BackupImportMethods.SearchForProgramUpdates), backupImport_Input);
         if(bDEBUG) {
            Console.WriteLine("\nBackupImportSupervisor executed QueueUserWorkItem(SearchForProgramUpdates) ");
         }
      }

      /// <summary>
      /// The public event delegates all share the (sender, EventArgs) shape, except the
      /// ready-to-upgrade one, which adds two strings.
      /// </summary>
      internal delegate void IllegalProgramUpdateExceptionEventHandler(object sender, EventArgs e);
      internal delegate void ExceptionDuringBackupOrImportEventHandler(object sender, EventArgs e);
      internal delegate void ImportFilesNotValidExceptionEventHandler(object sender, EventArgs e);
      internal delegate void NoAttachedUSBExceptionEventHandler(object sender, EventArgs e);
      internal delegate void BackupCompletedSuccessfullyEventHandler(object sender, EventArgs e);
      internal delegate void ImportCompletedSuccessfullyEventHandler(object sender, EventArgs e);
      internal delegate void OlderZalriViaExeFileFoundEventHandler(object sender, EventArgs e);
      internal delegate void NewSoftwareVersionFoundReadyToUpgradeEventHandler(object sender, string sNewProgramVersion, string sNewProgramConfiguration, EventArgs e);
      internal delegate void ReplaceZalriViaFilesCommandAcknowledgedEventHandler(object sender, EventArgs e);
      /// <summary>
      /// The private delegates match the signatures of the methods that re-post themselves, so
      /// BeginInvoke can call those methods again on the UI thread.
      /// </summary>
      private delegate void GetBackupImport_OutputHandler(object sender, BackupImport_Output ex);
      private delegate void GetWorkerThreadException_BackupImportHandler(object sender, WorkerThreadException_BackupImport ex);
      private delegate void SystemBackup_ExitConfirmedHandler();
      private delegate void ImportSystem_ExitConfirmedHandler();
      private delegate void SearchForProgramUpdates_ExitConfirmedHandler();
   }
}
