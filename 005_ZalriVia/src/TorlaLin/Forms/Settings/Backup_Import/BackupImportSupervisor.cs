/*
 * Runs backup, import and program-update searches on thread-pool threads and reports how each one
 * ended to the UI thread as events. Each Start method packs this form, the main menu form, the
 * port number and a flag into a BackupImport_Input and queues one BackupImportMethods worker.
 * Results come back through GetWorkerThreadException_BackupImport and GetBackupImport_Output,
 * which store them in two fields. The matching ExitConfirmed method then reads those fields and
 * raises at most one outcome event. Every method that touches the fields reposts itself with
 * BeginInvoke when called off the UI thread, so the fields are only read and written on the thread
 * that owns the form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.FileUtilities;
using TorlaLin.Backup;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethodsIO;

namespace TorlaLin.Forms.Settings.Backup_Import
{
	/// <summary>
	/// InvokeRequired and BeginInvoke come from the form base class, which is what lets calls from
	/// worker threads be marshalled onto this form's thread; mainMenuForm is inherited too and must
	/// be set before any Start or ExitConfirmed call.
	/// </summary>
	public class BackupImportSupervisor : ZalriViaForm
	{
		/// <summary>
		/// These private delegates match the signatures of the methods that repost themselves, so
		/// that BeginInvoke can call the same method again with the same arguments on the UI
		/// thread.
		/// </summary>
		private delegate void GetWorkerThreadException_BackupImportHandler(Object sender,
			WorkerThreadException_BackupImport ex);

		private delegate void GetBackupImport_OutputHandler(Object sender, BackupImport_Output ex);

		/// <summary>
		/// These are the public event signatures. All of them pass only EventArgs except
		/// NewSoftwareVersionFoundReadyToUpgradeEventHandler, which also carries the version and
		/// configuration strings.
		/// </summary>
		public delegate void ExceptionDuringBackupOrImportEventHandler(Object sender, EventArgs e);

		public delegate void BackupCompletedSuccessfullyEventHandler(Object sender, EventArgs e);

		public delegate void ImportCompletedSuccessfullyEventHandler(Object sender, EventArgs e);

		public delegate void OlderZalriViaExeFileFoundEventHandler(Object sender, EventArgs e);

		public delegate void ReplaceZalriViaFilesCommandAcknowledgedEventHandler(Object sender, EventArgs e);

		/// <summary>
		/// Both strings are filled from backupImport_Output.NewProgramVersion and
		/// NewProgramConfiguration when SearchForProgramUpdates_ExitConfirmed raises this event.
		/// </summary>
		public delegate void NewSoftwareVersionFoundReadyToUpgradeEventHandler(Object sender,
			String sNewProgramVersion, String sNewProgramConfiguration, EventArgs e);

		public delegate void ImportFilesNotValidExceptionEventHandler(Object sender, EventArgs e);

		public delegate void NoAttachedUSBExceptionEventHandler(Object sender, EventArgs e);

		public delegate void IllegalProgramUpdateExceptionEventHandler(Object sender, EventArgs e);
		#region Public events

		public event IllegalProgramUpdateExceptionEventHandler IllegalProgramUpdateException;

		/// <summary>
		/// The null check means that raising an event with no subscribers does nothing. The same
		/// pattern is used by each On helper below.
		/// </summary>
		private void OnIllegalProgramUpdateException(EventArgs e)
		{
			if (IllegalProgramUpdateException != null)
			{
				IllegalProgramUpdateException(this, e);
			}
		}

		public event ExceptionDuringBackupOrImportEventHandler ExceptionDuringBackupOrImport;

		private void OnExceptionDuringBackupOrImport(EventArgs e)
		{
			if (ExceptionDuringBackupOrImport != null)
			{
				ExceptionDuringBackupOrImport(this, e);
			}
		}

		public event ImportFilesNotValidExceptionEventHandler ImportFilesNotValidException;

		private void OnImportFilesNotValidException(EventArgs e)
		{
			if (ImportFilesNotValidException != null)
			{
				ImportFilesNotValidException(this, e);
			}
		}

		public event NoAttachedUSBExceptionEventHandler NoAttachedUSBException;

		private void OnNoAttachedUSBException(EventArgs e)
		{
			if (NoAttachedUSBException != null)
			{
				NoAttachedUSBException(this, e);
			}
		}

		public event BackupCompletedSuccessfullyEventHandler BackupCompletedSuccessfully;

		private void OnBackupCompletedSuccessfully(EventArgs e)
		{
			if (BackupCompletedSuccessfully != null)
			{
				BackupCompletedSuccessfully(this, e);
			}
		}

		public event ImportCompletedSuccessfullyEventHandler ImportCompletedSuccessfully;

		private void OnImportCompletedSuccessfully(EventArgs e)
		{
			if (ImportCompletedSuccessfully != null)
			{
				ImportCompletedSuccessfully(this, e);
			}
		}

		public event OlderZalriViaExeFileFoundEventHandler OlderZalriViaExeFileFound;

		private void OnOlderZalriViaExeFileFound(EventArgs e)
		{
			if (OlderZalriViaExeFileFound != null)
			{
				OlderZalriViaExeFileFound(this, e);
			}
		}

		public event
			NewSoftwareVersionFoundReadyToUpgradeEventHandler NewSoftwareVersionFoundReadyToUpgrade;

		private void OnNewSoftwareVersionFoundReadyToUpgrade(String sNewProgramVersion,
			String sNewProgramConfiguration, EventArgs e)
		{
			if (NewSoftwareVersionFoundReadyToUpgrade != null)
			{
				NewSoftwareVersionFoundReadyToUpgrade(this, sNewProgramVersion,
					sNewProgramConfiguration, e);
			}
		}

		public event
			ReplaceZalriViaFilesCommandAcknowledgedEventHandler
			ReplaceZalriViaFilesCommandAcknowledged;

		private void OnReplaceZalriViaFilesCommandAcknowledged(EventArgs e)
		{
			if (ReplaceZalriViaFilesCommandAcknowledged != null)
			{
				ReplaceZalriViaFilesCommandAcknowledged(this, e);
			}
		}
		#endregion

		/// <summary>
		/// While this is false every Console trace in the class is skipped; setting it to true
		/// prints entry and event-fired messages to the console.
		/// </summary>
		private bool bDEBUG = false;

		/// <summary>
		/// Static, so every instance shares one value. It is passed unchanged into each
		/// BackupImport_Input, and GetTCPPortNumber exposes it read-only.
		/// </summary>
		private static Int32 iTCPPortNumber = 17;

		/// <summary>
		/// Holds the last output the worker delivered. It is read only by
		/// SearchForProgramUpdates_ExitConfirmed and is never cleared, so it keeps its value until
		/// the next delivery replaces it.
		/// </summary>
		private BackupImport_Output backupImport_Output;

		/// <summary>
		/// Holds the last exception report from a worker; null means none has been delivered. All
		/// three ExitConfirmed methods read it, and nothing resets it between runs.
		/// </summary>
		private WorkerThreadException_BackupImport workerThreadException_BackupImport;

		public Int32 GetTCPPortNumber
		{
			get { return iTCPPortNumber; }
		}

		public BackupImportSupervisor(MainMenuForm mainMenuFormIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;
		}

		/// <summary>
		/// When this is called from a worker thread, InvokeRequired is true. The else branch then
		/// posts the same call to the UI thread and returns at once, and that second pass sees
		/// InvokeRequired as false and stores the value.
		/// </summary>
		public void GetWorkerThreadException_BackupImport(Object sender,
			WorkerThreadException_BackupImport workerThreadException_BackupImportIncoming)
		{
			if (!InvokeRequired)
			{
				if (bDEBUG)
					Console.Write("\nGetWorkerThreadException_BackupImport(): " +
						"workerThreadException_BackupImport = " +
						"workerThreadException_BackupImportIncoming;");
				// Overwrites any report left over from an earlier run.
				workerThreadException_BackupImport = workerThreadException_BackupImportIncoming;
			}
			else
			{
				GetWorkerThreadException_BackupImportHandler GetWorkerThreadException_BackupImportFormDelegate

					= new GetWorkerThreadException_BackupImportHandler(
						GetWorkerThreadException_BackupImport);

				// BeginInvoke does not wait, and it needs the form's window handle to exist. Posts
				// from one thread run on the UI thread in the order they were queued.
				BeginInvoke(GetWorkerThreadException_BackupImportFormDelegate,
					new Object[] {sender, workerThreadException_BackupImportIncoming});
			}
		}

		/// <summary>
		/// Uses the same repost-then-store pattern as GetWorkerThreadException_BackupImport,
		/// applied to the output object.
		/// </summary>
		public void GetBackupImport_Output(Object sender, BackupImport_Output
			backupImport_OutputIncoming)
		{
			if (!InvokeRequired)
			{
				if (bDEBUG)
					Console.Write("\nGetBackupImport_Output(): " +
						"backupImport_Output = backupImport_OutputIncoming;");
				backupImport_Output = backupImport_OutputIncoming;
			}
			else
			{
				GetBackupImport_OutputHandler GetBackupImport_OutputFormDelegate =

					new GetBackupImport_OutputHandler(GetBackupImport_Output);

				BeginInvoke(GetBackupImport_OutputFormDelegate,
					new Object[] {sender, backupImport_OutputIncoming});
			}
		}

		private delegate void SystemBackup_ExitConfirmedHandler();

		/// <summary>
		/// Decides how a backup ended. NoAttachedUSBException takes priority over BackupException,
		/// and the import and update flags are ignored here. If the report is null or neither flag
		/// is set, the backup counts as successful.
		/// </summary>
		public void SystemBackup_ExitConfirmed()
		{
			Boolean bException = false;

			if (!InvokeRequired)
			{
				if (workerThreadException_BackupImport != null)
				{
					if (workerThreadException_BackupImport.NoAttachedUSBException)
					{
						bException = true;
						if (NoAttachedUSBException != null)
						{
							NoAttachedUSBException(this, EventArgs.Empty);
						}
					}
					else if (workerThreadException_BackupImport.BackupException)
					{
						bException = true;
						if (ExceptionDuringBackupOrImport != null)
						{
							ExceptionDuringBackupOrImport(this, EventArgs.Empty);
						}
					}
				}
				// The success event fires only if no exception branch above set bException,
				// including when no exception report was ever delivered.
				if ((!bException))
				{
					if (bDEBUG)
						Console.WriteLine(
							"\nSystemBackupCompleted: BackupCompletedSuccessfully event fired");

					if (BackupCompletedSuccessfully != null)
					{
						BackupCompletedSuccessfully(this, EventArgs.Empty);
					}
				}
			}
			else
			{
				SystemBackup_ExitConfirmedHandler SystemBackup_ExitConfirmedFormDelegate =

					new SystemBackup_ExitConfirmedHandler(SystemBackup_ExitConfirmed);

				BeginInvoke(SystemBackup_ExitConfirmedFormDelegate);
			}
		}

		private delegate void ImportSystem_ExitConfirmedHandler();

		/// <summary>
		/// Decides how an import ended, checking ImportFilesNotValidException first, then
		/// NoAttachedUSBException, then ImportException. Unlike the backup path, it reloads data
		/// and rewrites digging settings whatever the outcome.
		/// </summary>
		public void ImportSystem_ExitConfirmed()
		{
			Boolean bException = false;

			if (!InvokeRequired)
			{
				if (bDEBUG)
					Console.WriteLine("\nImportSystem_ExitConfirmed: Invoke not required.");



                // Only the first flag found to be true raises its event. For example, if both
                // ImportFilesNotValidException and ImportException are set, only
                // ImportFilesNotValidException fires.
                if (workerThreadException_BackupImport != null)
                {
                    if (workerThreadException_BackupImport.ImportFilesNotValidException)
                    {
                        bException = true;
                        if (ImportFilesNotValidException != null)
                        {
                            ImportFilesNotValidException(this, EventArgs.Empty);
                        }
                    }
                    else if (workerThreadException_BackupImport.NoAttachedUSBException)
                    {
                        bException = true;
                        if (NoAttachedUSBException != null)
                        {
                            NoAttachedUSBException(this, EventArgs.Empty);
                        }
                    }
                    else if (workerThreadException_BackupImport.ImportException)
                    {
                        bException = true;
                        if (ExceptionDuringBackupOrImport != null)
                        {
                            ExceptionDuringBackupOrImport(this, EventArgs.Empty);
                        }
                    }
                }

                //Reload all data
                mainMenuForm.ex.ReLoad();

                //Deny CanDigLevel
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                //shared diggingOptions from ZalriViaSettings
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                //each mode has also its own settings in SavedZalriViaSettings
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                // Each mode's path is looked up with index 6 and stored as false, false. Every
                // call also overwrites mainMenuForm.ex.sStringThatHasNoUse and bLengthMeasurement
                // through the out parameters. These settings are written even after an exception
                // event has fired.
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

                // This runs after the reload and the settings writes, so handlers of
                // ImportCompletedSuccessfully see the reloaded data.
                if (!bException)
				{
					if (bDEBUG)
						Console.WriteLine(
							"\nImportSystem_ExitConfirmed: ImportCompletedSuccessfully event fired");

					if (ImportCompletedSuccessfully != null)
					{
						ImportCompletedSuccessfully(this, EventArgs.Empty);
					}
				}
			}
			else
			{
				ImportSystem_ExitConfirmedHandler ImportSystem_ExitConfirmedFormDelegate =

					new ImportSystem_ExitConfirmedHandler(ImportSystem_ExitConfirmed);

				BeginInvoke(ImportSystem_ExitConfirmedFormDelegate);
			}
		}

		private delegate void SearchForProgramUpdates_ExitConfirmedHandler();

		/// <summary>
		/// Decides how an update search ended. The checks run in this order: invalid import files,
		/// older exe found, no USB, illegal configuration, import exception. BackupException is not
		/// consulted here.
		/// </summary>
		public void SearchForProgramUpdates_ExitConfirmed()
		{
			Boolean bException = false;

			if (!InvokeRequired)
			{
				if (workerThreadException_BackupImport != null)
				{
					if (workerThreadException_BackupImport.ImportFilesNotValidException)
					{
						bException = true;
						if (ImportFilesNotValidException != null)
						{
							ImportFilesNotValidException(this, EventArgs.Empty);
						}
					}
					else if (workerThreadException_BackupImport.OlderZalriViaExeFileFound)
					{
						bException = true;
						if (OlderZalriViaExeFileFound != null)
						{
							OlderZalriViaExeFileFound(this, EventArgs.Empty);
						}
                        if (bDEBUG)
                            Console.WriteLine("\nSearchForProgramUpdates_ExitConfirmed: "
                                + "OlderZalriViaExeFileFound event fired");
					}
					else if (workerThreadException_BackupImport.NoAttachedUSBException)
					{
						bException = true;
						if (NoAttachedUSBException != null)
						{
							NoAttachedUSBException(this, EventArgs.Empty);
						}
                        if (bDEBUG)
                            Console.WriteLine("\nSearchForProgramUpdates_ExitConfirmed: "
                                + "NoAttachedUSBException event fired");
					}
					else if (workerThreadException_BackupImport.IllegalProgramConfigurationException)
					{
						// The IllegalProgramConfigurationException flag is reported through the
						// IllegalProgramUpdateException event.
						bException = true;
						if (IllegalProgramUpdateException != null)
						{
							IllegalProgramUpdateException(this, EventArgs.Empty);
						}
					}
					else if (workerThreadException_BackupImport.ImportException)
					{
						bException = true;
						if (ExceptionDuringBackupOrImport != null)
						{
							ExceptionDuringBackupOrImport(this, EventArgs.Empty);
						}
					}
				}
				// With no exception flagged, the output object decides which event fires. It is
				// dereferenced without a check, so it must have been delivered before this method
				// runs.
				if (!bException)
				{
					// If the acknowledged flag is set, ReplaceZalriViaFilesCommandAcknowledged
					// fires; otherwise NewSoftwareVersionFoundReadyToUpgrade fires with the new
					// version and configuration taken from the same output object.
					if (backupImport_Output.GetReplaceZalriViaFilesCommandAcknowledged)
					{
						if (ReplaceZalriViaFilesCommandAcknowledged != null)
						{
							ReplaceZalriViaFilesCommandAcknowledged(this, EventArgs.Empty);
						}
                        if (bDEBUG)
                            Console.WriteLine(
                                "\nSearchForProgramUpdates_ExitConfirmed: "
                                + "ReplaceZalriViaFilesCommandAcknowledged event fired");                        
					}
					else
					{
						if (NewSoftwareVersionFoundReadyToUpgrade != null)
						{
							NewSoftwareVersionFoundReadyToUpgrade(this,
								backupImport_Output.NewProgramVersion,
								backupImport_Output.NewProgramConfiguration, EventArgs.Empty);
						}
                        if (bDEBUG)
                            Console.WriteLine("\nSearchForProgramUpdates_ExitConfirmed: "
                                + "NewSoftwareVersionFoundReadyToUpgrade event fired");
					}
				}
			}
			else
			{
				SearchForProgramUpdates_ExitConfirmedHandler
					SearchForProgramUpdates_ExitConfirmedFormDelegate =

					new SearchForProgramUpdates_ExitConfirmedHandler(
						SearchForProgramUpdates_ExitConfirmed);

				BeginInvoke(SearchForProgramUpdates_ExitConfirmedFormDelegate);
			}
		}

		/// <summary>
		/// Queues the backup worker and returns immediately, with the last constructor argument set
		/// to false. The result arrives later through the Get callbacks and
		/// SystemBackup_ExitConfirmed.
		/// </summary>
		public void StartSystemBackup()
		{
            if (bDEBUG)
                Console.WriteLine("\nStartSystemBackup() entered");
            BackupImport_Input backupImport_Input = new BackupImport_Input(this, mainMenuForm,
				iTCPPortNumber, false);

			// The input object is passed as the state argument of QueueUserWorkItem, so the worker
			// receives it on a pool thread.
			ThreadPool.QueueUserWorkItem(BackupImportMethods.SystemBackUp, backupImport_Input);

            if (bDEBUG)
                Console.WriteLine(
                    "\nBackupImportSupervisor executed QueueUserWorkItem(SystemBackUp) ");
        }

		/// <summary>
		/// Works the same way as StartSystemBackup, with the same false flag, but queues
		/// ImportSystem; the outcome is reported through ImportSystem_ExitConfirmed.
		/// </summary>
		public void StartSystemImport()
		{
            if (bDEBUG)
                Console.WriteLine("\nStartSystemImport() entered");
            BackupImport_Input backupImport_Input = new BackupImport_Input(this, mainMenuForm,
				iTCPPortNumber, false);

			ThreadPool.QueueUserWorkItem(BackupImportMethods.ImportSystem, backupImport_Input);

            if (bDEBUG)
                Console.WriteLine(
                    "\nBackupImportSupervisor executed QueueUserWorkItem(ImportSystem) ");
        }

		/// <summary>
		/// This is the only Start method whose last BackupImport_Input argument comes from the
		/// caller instead of being fixed at false.
		/// </summary>
		public void StartSearchForProgramUpdates(Boolean bStartToReplaceZalriViaFilesIncoming)
		{
            if (bDEBUG)
                Console.WriteLine("\nStartSearchForProgramUpdates() entered");
            BackupImport_Input backupImport_Input = new BackupImport_Input(this, mainMenuForm,
				iTCPPortNumber, bStartToReplaceZalriViaFilesIncoming);

			ThreadPool.QueueUserWorkItem(BackupImportMethods.SearchForProgramUpdates,
				backupImport_Input);

            if (bDEBUG)
                Console.WriteLine("\nBackupImportSupervisor executed QueueUserWorkItem("
                    + "SearchForProgramUpdates) ");
        }
	}
}
