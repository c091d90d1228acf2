/*
 * Keeps this machine-control unit in step with the office database over SQL Server. It registers
 * the unit's position-system record (navClass), posts its GNSS position, and checks whether the
 * current project has a newer version in the office or in the Cyrerex models folder on USB. It
 * also runs benchmark reminders, documentation auto-sync and code-list refresh. Slower work
 * (backup, coordinator-change report, error and debug log upload, message subjects, license
 * lookup, SBF upload) is queued on the thread pool. SetNavClass has to run before any step that
 * reads navClass.
 */
using ZalriVia.Business.Entities;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.GNSS;
using ZalriVia.GnssPositioning;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.GNSS.StoreCoordinates;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Messages;
using TorlaLin.Forms.Verification;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using Cyrerex;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static TorlaLin.Forms.MessageBoxDP;
using static ZalriVia.Business.Entities.PositionSystemComputerLicenseClass;
using RentaDex.TimeDP;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using BackupOperations = ZalriVia.DatabaseOperationsZalriViaCloud.BackupOperations;
using DateTimeDP = RentaDex.TimeDP.DateTimeDP;
using DocumentationOperations = ZalriVia.DatabaseOperationsZalriViaCloud.DocumentationOperations;
using File = System.IO.File;
using GeneralOperations = ZalriVia.DatabaseOperationsZalriViaCloud.GeneralOperations;
using HardwareOperations = ZalriVia.Data.RemoteStorage.HardwareOperations;
using MessageOperations = ZalriVia.DatabaseOperationsZalriViaCloud.MessageOperations;
using PositionSystemOperations = ZalriVia.DatabaseOperationsZalriViaCloud.PositionSystemOperations;
using UserOperations = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations;
using ErrorLogClass = ClassDefinitions.ErrorLogClass;
using MessageClass = ClassDefinitions.MessageClass;
using PositionSystemClass = ClassDefinitions.PositionSystemClass;
using SiteClass = ClassDefinitions.SiteClass;
using UserClass = ClassDefinitions.UserClass;
using AdministratorOperations = ZalriVia.DatabaseOperationsZalriViaCloud.AdministratorOperations;

namespace ZalriVia {
	/// <summary>
	/// One instance works for one MainMenuForm. Its fields are read and written both on the UI
	/// thread and in thread-pool callbacks that this class queues.
	/// </summary>
	public class SyncWithOfficeFromMachineControl {
		private readonly MainMenuForm mainMenuForm;

		/// <summary>
		/// Set only by the ComputerOfficeLicense setter. Once true, the no-argument and connection
		/// overloads of SetComputerOfficeLicense skip the office lookup; the UserClass overload
		/// does not check it.
		/// </summary>
		private bool computerOfficeLisenseSet;


		public bool errorLogBackupAndDebuggedSynced;

		/// <summary>
		/// Filled by ref from GetComputerLicenseFromFieldComputer during the license lookup.
		/// </summary>
		private long hardwareID;

		/// <summary>
		/// Cleared by SyncMessages before it queues the fetch. Set true by GetMessages only after
		/// the subjects have arrived.
		/// </summary>
		public bool messagesSynced;

		/// <summary>
		/// Filled by GetMessages. It keeps its previous value when a fetch fails or there is no
		/// internet.
		/// </summary>
		public MessageClass[] messagesWithSubjectsOnly;

		/// <summary>
		/// This unit's measuring-device record in the office. It is null until SetNavClass runs,
		/// and SetNavClass replaces it with a freshly loaded record each time it is called.
		/// </summary>
		public PositionSystemClass navClass;

		/// <summary>
		/// Receives the site's benchmark count by ref whenever GetSiteWithNumberOfBenchmarks loads
		/// SiteFromDPOffice.
		/// </summary>
		public int numberOfBenchmarksDPOffice;

		/// <summary>
		/// A latch that makes SendNoAccuracyReport insert at most one report for the life of this
		/// instance.
		/// </summary>
		private bool accuracyReportSent;

		/// <summary>
		/// The value in use until a lookup or the setter replaces it. BackupLicensed treats
		/// FieldComputerOn as not licensed, so no backup runs before a license is known.
		/// </summary>
		private LicenseTypes computerOfficeLicense = LicenseTypes.FieldComputerOn;

		/// <summary>
		/// Only stores the form. Nothing touches the database until a sync method is called.
		/// </summary>
		public SyncWithOfficeFromMachineControl(MainMenuForm mainMenuForm) {
			this.mainMenuForm = mainMenuForm;
		}

		public LicenseTypes ComputerOfficeLicense {
			get => computerOfficeLicense;
			// Any assignment, including the same value, marks the license as known, so later
			// lookups guarded by the flag are skipped.
			set {
				computerOfficeLisenseSet = true;
				computerOfficeLicense = value;
			}
		}

		public long HardwareID {
			get => hardwareID;
			set => hardwareID = value;
		}

		/// <summary>
		/// Returns true when the caller may enter the digging window. Returns false when it has
		/// opened a replacement form (project import, plan picker or coordinate control) instead.
		/// The connection is used as given and is not opened here. The project's source decides
		/// which check runs.
		/// </summary>
		public bool SyncWithZalriViaOfficeBeforeEnteringDiggingWindow(ProjectInformationStruct projectToCheck,
			SqlConnection DpOfficeConnection) {
			// Rebuilds navClass first, so the position written below goes into the record just
			// loaded from the office.
			SetNavClass(DpOfficeConnection);
			navClass.LongitudeGNSS = mainMenuForm.gpsInformation.dLongitude;
			navClass.LatitudeGNSS = mainMenuForm.gpsInformation.dLatitude;
			navClass.EllipsoidalHeightGNSS = mainMenuForm.gpsInformation.HeightAboveWGS84;
			navClass.FixType = UsefulEnumConverter.GetFixType(mainMenuForm.gpsInformation.GetFixQuality);
			// The flag is true when the last communication fell on another calendar day. For
			// example, last communicated at 23:50 yesterday and now 00:10 gives true.
			SiteOperations.UpdateMeasuringDeviceGNSSPosition(navClass,
				navClass.LastCommunicated.LocalDateTime.Date != DateTime.Now.Date, DpOfficeConnection);
			// The timestamp is updated after the call, so the comparison above still sees the
			// previous communication time.
			navClass.LastCommunicated.LocalDateTime = DateTime.Now;
			switch (projectToCheck.SourceOfProjectFile) {
			case SourceOfProjectFile.Cyrerex: {
				// Lists the model files on USB, filters them, turns them into Cyrerex-style names
				// and looks for the current project among those names.
				string[] allFilesPathOnUSB =
					UseFulIOMethods.GetAllFilesPathOnUSB(CyrerexClient.ModelsFolder);
				allFilesPathOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(allFilesPathOnUSB);
				string[] cyrerexProjectNamesInFolder =
					UsefulStringMethods.GetNamesInCyrerexFormat(allFilesPathOnUSB);
				// Receives by ref the index of the matching name. Names and paths share indices,
				// so the same index selects the matching file path.
				var itemNumberUnusable = 0;
				if (UsefulStringMethods.Contains(cyrerexProjectNamesInFolder,
					mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
					ref itemNumberUnusable)) {
					// Any difference in last-write time, earlier or later, counts as an updated
					// project.
					if (projectToCheck.TimeAssociatedWithFile.CompareTo(
						File.GetLastWriteTime(allFilesPathOnUSB[itemNumberUnusable])) != 0) {
						var messageBoxDP = new MessageBoxDP(mainMenuForm,
							mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject +
							" " +
							mainMenuForm.allTextStrings.Project_HasBeenUpdatedDownloadNew,
							Buttons.YesAndNo);
						// Yes opens the import form over the USB file list, hides the main menu
						// and returns false. No keeps the current project and returns true.
						if (messageBoxDP.ShowDialog() == DialogResult.Yes) {
							var zalriViaProjectsValues = new ZalriViaProjectsValues(
								ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu,
								ToGoToWhenBackPushed.ProjectsForm, mainMenuForm);
							new ImportZalriViaProjectFilesForm(mainMenuForm, allFilesPathOnUSB,
								zalriViaProjectsValues, projectToCheck.SourceOfProjectFile, 0,
								File.GetLastWriteTime(allFilesPathOnUSB[itemNumberUnusable]), true) {
								Visible = true
							}.Activate();
							mainMenuForm.Visible = false;
							return false;
						}

						return true;
					}

					return true;
				}

				return true;
			}
			case SourceOfProjectFile.ZalriViaOffice: {
				if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
					mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
					mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice)) {
					var planChecked = false;
					long siteID = 0;
					// Fills siteID by ref even when no update is reported. When planChecked comes
					// back true, the message says the plan was deleted rather than updated.
					if (SiteOperations.IsThereAnUpdatedPlan(projectToCheck.PlanID,
						projectToCheck.TimeAssociatedWithFile, ref siteID, DpOfficeConnection,
						out planChecked)) {
						var toShow = mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject +
						             " " +
						             mainMenuForm.allTextStrings.Project_HasBeenUpdatedDownloadNew;
						if (planChecked) {
							toShow = mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject +
							         " " +
							         mainMenuForm.allTextStrings.Project_HasBeenDeletedGetNew;
						}

						// The box offers only OK, but Yes and OK are handled alike. Every other
						// result returns true and keeps the current plan.
						MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, toShow, Buttons.OK);
						ZalriViaProjectsValues zalriViaProjectsValues;
						switch (messageBoxDP.ShowDialog()) {
						case DialogResult.Yes:
						case DialogResult.OK:
							zalriViaProjectsValues = new ZalriViaProjectsValues(
								ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu,
								ToGoToWhenBackPushed.ProjectsForm, mainMenuForm);
							// The site is fetched here because its UseFolderStructure setting
							// decides between the folder-aware picker and the plain file picker.
							mainMenuForm.SiteFromDPOffice = SiteOperations.GetSiteWithNumberOfBenchmarks(siteID,
								ref numberOfBenchmarksDPOffice, DpOfficeConnection);
							if (mainMenuForm.SiteFromDPOffice.UseFolderStructure) {
								new SelectFileAndFolderFromInternetForm(mainMenuForm, zalriViaProjectsValues,
									siteID, projectToCheck.PlanID, false,
									SiteOperations.GetFolderStructureFromID(
										mainMenuForm.SiteFromDPOffice.FolderStructureID, DpOfficeConnection),
									SiteOperations.GetFolderID(projectToCheck.PlanID, DpOfficeConnection)) {
									Visible = true
								}.Activate();
							}
							else {
								new SelectFileFromInternetForm(mainMenuForm, zalriViaProjectsValues,
									siteID, projectToCheck.PlanID, false) {Visible = true}.Activate();
							}

							mainMenuForm.Visible = false;
							return false;
						case DialogResult.None:
						case DialogResult.Cancel:
						case DialogResult.Abort:
						case DialogResult.Retry:
						case DialogResult.Ignore:
						case DialogResult.No:
						default:
							return true;
						}
					}

					// Reached when the plan is current. It reloads the site and its benchmark
					// count for the siteID found above.
					mainMenuForm.SiteFromDPOffice = SiteOperations.GetSiteWithNumberOfBenchmarks(siteID,
						ref numberOfBenchmarksDPOffice, DpOfficeConnection);
					// navClass was set at the top of this method. SetNavClass copies
					// SiteFromDPOffice.ID into the record, so calling it again after the reload
					// registers the unit against the site just loaded.
					if (navClass != null) {
						SetNavClass(DpOfficeConnection);
					}

					// A failure to link the site and the machine is swallowed, so the benchmark,
					// documentation and code-list steps still run.
					try {
						SiteOperations.InsertLinkSiteMeasuringDevice(siteID,
							mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(
								mainMenuForm.ex.GetCurrentExcavatorName),
							mainMenuForm.ex.GetCurrentExcavatorName, DpOfficeConnection);
					}
					catch {
						// ignored
					}

					//check benchmarks
					var remindBenchmark = false;
					// Read before any write below, so every later comparison uses the previous
					// reminder time for this excavator name.
					var lastTimeBenchmarkReminded =
						mainMenuForm.ex.ReadLastTimeBenchmarkReminded(
							mainMenuForm.ex.GetCurrentExcavatorName);
					// A site set to never, or any other value, leaves the reminder off at this
					// step.
					switch (mainMenuForm.SiteFromDPOffice.HowOftenToCheckBenchmarks) {
					case SiteClass.HowOftenToCheckBenchmarksEnum.daily:
						// A daily check reminds once per calendar day. It fires on the first sync after
						// midnight, whatever the number of hours since the last reminder.
						if (lastTimeBenchmarkReminded.NewDay()) {
							remindBenchmark = true;
						}

						break;
					case SiteClass.HowOftenToCheckBenchmarksEnum.weekly:
						// Weekly fires once NumberOfDaysSince exceeds 6.
						if (lastTimeBenchmarkReminded.NumberOfDaysSince() > 6) {
							remindBenchmark = true;
						}

						break;
					}

					if (!remindBenchmark) {
						// Counts as coordinate controlled only when both the machine and its
						// current bucket are marked so.
						if (mainMenuForm.ex.ReadCoordinateControlledMachine(
							mainMenuForm.ex.GetCurrentExcavatorName) &&
						    mainMenuForm.ex.ReadCoordinateControlledBucket(
							    mainMenuForm.ex.ReadCurrentBucket())) {
							//Already coordinate controlled, no need for reminder
						}
						else {
							// A machine or bucket that is not coordinate controlled is reminded
							// daily, even on a weekly site. Only a site that never checks turns this
							// off.
							if (mainMenuForm.SiteFromDPOffice.HowOftenToCheckBenchmarks !=
							    SiteClass.HowOftenToCheckBenchmarksEnum.never) {
								if (lastTimeBenchmarkReminded.NewDay())
									//No check this day for non-coordinate controlled machine
								{
									remindBenchmark = true;
								}
							}
						}
					}

					// Any reminder is dropped when the office reports fewer than 1 benchmark for
					// the site.
					if (remindBenchmark && mainMenuForm.NumberOfBenchmarksDPOffice < 1) {
						remindBenchmark = false;
					}

					if (remindBenchmark) {
						// The reminder time is written before the dialog, so answering No still
						// restarts the daily or weekly interval.
						mainMenuForm.ex.WriteLastTimeBenchmarkReminded(
							mainMenuForm.ex.GetCurrentExcavatorName, DateTime.Now);
						var checkBenchmarkMessageBoxDp = new MessageBoxDP(mainMenuForm,
							mainMenuForm.allTextStrings.Project_CoordinateControlNotPerformed_DoItNow,
							Buttons.YesAndNo);
						// Yes opens coordinate control from the office and returns false, so the
						// digging window is not entered.
						if (checkBenchmarkMessageBoxDp.ShowDialog() == DialogResult.Yes) {
							new CoordinateControlFromOfficeForm(mainMenuForm,
								CoordinateControlFromOfficeForm.CalledFromEnum.MainMenuForm,
								mainMenuForm.SiteFromDPOffice, false) {Visible = true}.Activate();
							return false;
						}

						//Need to have this as a reminder from the coordinator as well
						switch (mainMenuForm.SiteFromDPOffice.HowOftenToCheckBenchmarks) {
						case SiteClass.HowOftenToCheckBenchmarksEnum.daily:
							if (lastTimeBenchmarkReminded.NumberOfDaysSince() > 1) {
								SendNoAccuracyReport(DpOfficeConnection);
							}

							break;
						case SiteClass.HowOftenToCheckBenchmarksEnum.weekly:
							if (lastTimeBenchmarkReminded.NumberOfDaysSince() > 7) {
								SendNoAccuracyReport(DpOfficeConnection);
							}

							break;
						}
					}

					// Same interval rule as the benchmarks. The new sync time is stored before the
					// export is queued, and the export receives the previous sync time.
					var autoSyncDocumentation = false;
					var lastTimeDocumentationSynced =
						mainMenuForm.ex.ReadLastTimeDocumentationSynced(
							mainMenuForm.ex.GetCurrentExcavatorName);
					switch (mainMenuForm.SiteFromDPOffice.HowOftenToAutoSyncDocumentation) {
					case SiteClass.HowOftenToAutoSyncDocumentationEnum.daily:
						if (lastTimeDocumentationSynced.NewDay()) {
							autoSyncDocumentation = true;
						}

						break;
					case SiteClass.HowOftenToAutoSyncDocumentationEnum.weekly:
						if (lastTimeDocumentationSynced.NumberOfDaysSince() > 6) {
							autoSyncDocumentation = true;
						}

						break;
					}

					if (autoSyncDocumentation) {
						mainMenuForm.ex.WriteLastTimeDocumentationSynced(
							mainMenuForm.ex.GetCurrentExcavatorName, DateTime.Now);
						SyncDocumentation(mainMenuForm.SiteFromDPOffice, lastTimeDocumentationSynced);
					}

					// When the site uses a code list, the site ID is stored for the project. The
					// list is re-downloaded only when the office has one newer than the stored
					// timestamp, and that timestamp is then set from the server's UTC time.
					if (DocumentationOperations.UseCodeList(siteID, DpOfficeConnection)) {
						mainMenuForm.UseCodeList = true;
						mainMenuForm.zalriViaProjectSettingsIO.WriteSiteID(
							mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, siteID);
						if (DocumentationOperations.IsThereANewerCodeList(siteID,
							mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.ReadLastUpdatedCodeList(
								siteID), DpOfficeConnection)) {
							mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.StoreCodeList(
								ZalriVia.Data.RemoteStorage.DocumentationOperations.GetCodeListFromSite(siteID, DpOfficeConnection));
							mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.StoreLastUpdatedCodeList(
								GeneralOperations.GetSystemUTCTime(), siteID);
						}
					}
					else {
						mainMenuForm.UseCodeList = false;
					}


					return true; //Everything in sync
				}

				return true; //No communication with ZalriVia Office == Ok
			}
			case SourceOfProjectFile.MadeInZalriVia:
			case SourceOfProjectFile.USBPen:
			default:
				// Projects made locally or taken from a USB pen have no office site, so the code
				// list is turned off.
				mainMenuForm.UseCodeList = false;
				return
					true; //No need to compare version with anything else than ZalriVia Office database or Cyrerex models folder
			}
		}

		/// <summary>
		/// This method is called while the digging window is running. Every dialog is marshalled to
		/// zalriViaForm's thread with Invoke. remindBenchmark is shared with the caller and is only
		/// ever set to true here; clearing it is left to the caller, except for the no-benchmark
		/// rule below.
		/// </summary>
		public void SyncWithZalriViaOfficeWhileInDiggingWindow(ProjectInformationStruct projectToCheck,
			ZalriViaForm zalriViaForm, ref bool remindBenchmark) {
			// Opens its own connection and records whether the open failed. That flag gates the
			// office check further down.
			using (SqlConnection dPOfficeConnection =
				new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
					.ConnectionStringZalriViaOfficeDatabase)) {
				mainMenuForm.HasZalriViaOfficeServerConnectionFailed =
					!UseFulIOMethods.OpenSQLOfficeConnectionSuccess(dPOfficeConnection);
				// Unlike the path taken before entering, navClass is built only once here and
				// reused on later calls. The position update is skipped while it is still null.
				if (navClass == null) {
					SetNavClass(dPOfficeConnection);
				}

				if (navClass != null) {
					navClass.LongitudeGNSS = mainMenuForm.gpsInformation.dLongitude;
					navClass.LatitudeGNSS = mainMenuForm.gpsInformation.dLatitude;
					navClass.EllipsoidalHeightGNSS = mainMenuForm.gpsInformation.HeightAboveWGS84;
					navClass.FixType = UsefulEnumConverter.GetFixType(mainMenuForm.gpsInformation.GetFixQuality);
					SiteOperations.UpdateMeasuringDeviceGNSSPosition(navClass,
						navClass.LastCommunicated.LocalDateTime.Date != DateTime.Now.Date,
						dPOfficeConnection);
					navClass.LastCommunicated.LocalDateTime = DateTime.Now;
				}

				// Without this right the method ends after the position update.
				if (UsefulBoolMethods.HasRightToTransferFilesFromDPOffice(mainMenuForm, false)) {
					switch (projectToCheck.SourceOfProjectFile) {
					case SourceOfProjectFile.Cyrerex: {
						string[] saProjectFilesOnUSB =
							UseFulIOMethods.GetAllFilesPathOnUSB(CyrerexClient.ModelsFolder);
						saProjectFilesOnUSB = UseFulIOMethods.RemoveUnwantedFilesZalriViaProjects(
							saProjectFilesOnUSB);

						string[] allModelsCyrerexProjectFormat =
							UsefulStringMethods.GetNamesInCyrerexFormat(saProjectFilesOnUSB);
						var cyrerexItemNumber = 0;
						if (UsefulStringMethods.Contains(allModelsCyrerexProjectFormat,
							mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
							ref cyrerexItemNumber)) {
							if (projectToCheck.TimeAssociatedWithFile.CompareTo(
								File.GetLastWriteTime(saProjectFilesOnUSB[cyrerexItemNumber])) != 0) {
								// Control.Invoke runs the dialog on the digging window's UI thread
								// and blocks this worker until it is answered. Yes closes the
								// digging window before the import form opens.
								zalriViaForm.Invoke((ThreadStart)(() => {
									var messageBoxDpCyreRex =
										new MessageBoxDP(mainMenuForm,
											mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO
												.CurrentProject + " " +
											mainMenuForm.allTextStrings
												.Project_HasBeenUpdatedDownloadNew,
											Buttons.YesAndNo);
									if (messageBoxDpCyreRex.ShowDialog() == DialogResult.Yes) {
										zalriViaForm.DisposeAndClose();
										var zalriViaProjectsValues =
											new ZalriViaProjectsValues(
												ZalriViaProjectsValues.ToReturnTo
													.ProjectsFormSetupMenu,
												ToGoToWhenBackPushed.ProjectsForm,
												mainMenuForm);
										zalriViaProjectsValues.toReturnTo =
											ZalriViaProjectsValues.ToReturnTo
												.ProjectsFormSetupMenu;
										new ImportZalriViaProjectFilesForm(mainMenuForm,
											saProjectFilesOnUSB,
											zalriViaProjectsValues,
											projectToCheck.SourceOfProjectFile, 0,
											File.GetLastWriteTime(
												saProjectFilesOnUSB[cyrerexItemNumber]),
											true) {Visible = true}.Activate();
									}

									// The box is disposed after either answer.
									messageBoxDpCyreRex.DisposeAndClose();
								}));
							}
						}

						return;
					}
					case SourceOfProjectFile.ZalriViaOffice: {
						if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
							mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
							mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice)) {
							string toShow;
							long siteID = 0;
							var planChecked = false;
							// Same update check as before entering. Here the code carries on below
							// once the dialog returns, whatever the user chose.
							if (SiteOperations.IsThereAnUpdatedPlan(projectToCheck.PlanID,
								projectToCheck.TimeAssociatedWithFile, ref siteID, dPOfficeConnection,
								out planChecked)) {
								toShow = mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject +
								         " " +
								         mainMenuForm.allTextStrings
									         .Project_HasBeenUpdatedDownloadNew;
								if (planChecked) {
									toShow = mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO
										         .CurrentProject + " " +
									         mainMenuForm.allTextStrings
										         .Project_HasBeenDeletedGetNew;
								}

								zalriViaForm.Invoke((ThreadStart)(() => {
									var messageBoxDp = new MessageBoxDP(mainMenuForm, toShow,
										Buttons.OK);
									ZalriViaProjectsValues zalriViaProjectsValues;
									// Only Yes and OK act: they open the plan picker, hide the
									// main menu and close the digging window. Any other result
									// does nothing.
									switch (messageBoxDp.ShowDialog()) {
									case DialogResult.Yes:
									case DialogResult.OK:
										zalriViaProjectsValues =
											new ZalriViaProjectsValues(
												ZalriViaProjectsValues.ToReturnTo
													.ProjectsFormSetupMenu,
												ToGoToWhenBackPushed.ProjectsForm,
												mainMenuForm);
										zalriViaProjectsValues.toReturnTo =
											ZalriViaProjectsValues.ToReturnTo
												.ProjectsFormSetupMenu;
										mainMenuForm.SiteFromDPOffice =
											SiteOperations.GetSiteWithNumberOfBenchmarks(siteID,
												ref numberOfBenchmarksDPOffice,
												dPOfficeConnection);
										if (mainMenuForm.SiteFromDPOffice.UseFolderStructure) {
											new SelectFileAndFolderFromInternetForm(mainMenuForm,
												zalriViaProjectsValues,
												siteID, projectToCheck.PlanID,
												false,
												SiteOperations
													.GetFolderStructureFromID(
														mainMenuForm.SiteFromDPOffice
															.FolderStructureID,
														dPOfficeConnection),
												SiteOperations.GetFolderID(
													projectToCheck.PlanID,
													dPOfficeConnection)) {Visible = true}
												.Activate();
										}
										else {
											new SelectFileFromInternetForm(mainMenuForm,
												zalriViaProjectsValues,
												siteID, projectToCheck.PlanID, false) {
												Visible = true
											}.Activate();
										}

										mainMenuForm.Visible = false;
										zalriViaForm.DisposeAndClose();
										break;
									}
								}));
							}

							// Sets the site on the in-memory record only.
							navClass.CurrentSiteID = siteID;

							if (DocumentationOperations.UseCodeList(siteID, dPOfficeConnection)) {
								mainMenuForm.UseCodeList = true;
								mainMenuForm.zalriViaProjectSettingsIO.WriteSiteID(
									mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
									siteID);
								if (DocumentationOperations.IsThereANewerCodeList(siteID,
									mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO
										.ReadLastUpdatedCodeList(siteID), dPOfficeConnection)) {
									mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO.StoreCodeList(
										ZalriVia.Data.RemoteStorage.DocumentationOperations.GetCodeListFromSite(siteID,
											dPOfficeConnection));
									mainMenuForm.mainMenuForm.zalriViaProjectSettingsIO
										.StoreLastUpdatedCodeList(GeneralOperations.GetSystemUTCTime(),
											siteID);
								}
							}
							else {
								mainMenuForm.UseCodeList = false;
							}

							//Link site and machine
							try {
								SiteOperations.InsertLinkSiteMeasuringDevice(siteID,
									mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(
										mainMenuForm.ex.GetCurrentExcavatorName),
									mainMenuForm.ex.GetCurrentExcavatorName, dPOfficeConnection);
							}
							catch {
								// ignored 
							}

							// The site is loaded after the link step, so the benchmark and
							// documentation rules below use its current settings.
							mainMenuForm.SiteFromDPOffice = SiteOperations.GetSiteWithNumberOfBenchmarks(
								siteID, ref numberOfBenchmarksDPOffice, dPOfficeConnection);

							//check benchmarks
							var lastTimeBenchmarkReminded =
								mainMenuForm.ex.ReadLastTimeBenchmarkReminded(
									mainMenuForm.ex.GetCurrentExcavatorName);
							// Same rules as before entering, but no reminder time is written and
							// no dialog is shown here. Raising the shared flag is the only result.
							switch (mainMenuForm.SiteFromDPOffice.HowOftenToCheckBenchmarks) {
							case SiteClass.HowOftenToCheckBenchmarksEnum.daily:
								if (lastTimeBenchmarkReminded.NewDay()) {
									remindBenchmark = true;
								}

								break;
							case SiteClass.HowOftenToCheckBenchmarksEnum.weekly:
								if (lastTimeBenchmarkReminded.NumberOfDaysSince() > 6) {
									remindBenchmark = true;
								}

								break;
							}

							if (!remindBenchmark) {
								if (mainMenuForm.ex.ReadCoordinateControlledMachine(
									mainMenuForm.ex.GetCurrentExcavatorName) &&
								    mainMenuForm.ex.ReadCoordinateControlledBucket(
									    mainMenuForm.ex.ReadCurrentBucket())) {
									//Already coordinate controlled, no need for reminder
								}
								else {
									if (mainMenuForm.SiteFromDPOffice.HowOftenToCheckBenchmarks !=
									    SiteClass.HowOftenToCheckBenchmarksEnum.never) {
										if (lastTimeBenchmarkReminded.NewDay()) {
											remindBenchmark = true;
										}
									}
								}
							}

							if (remindBenchmark && mainMenuForm.NumberOfBenchmarksDPOffice < 1) {
								remindBenchmark = false;
							}

							// Documentation auto-sync follows the same daily and weekly rule as
							// before entering. It stores the new time and passes the previous one
							// to the export.
							var autoSyncDocumentation = false;
							var lastTimeDocumentationSynced =
								mainMenuForm.ex.ReadLastTimeDocumentationSynced(
									mainMenuForm.ex.GetCurrentExcavatorName);
							switch (mainMenuForm.SiteFromDPOffice.HowOftenToAutoSyncDocumentation) {
							case SiteClass.HowOftenToAutoSyncDocumentationEnum.daily:
								if (lastTimeDocumentationSynced.NewDay()) {
									autoSyncDocumentation = true;
								}

								break;
							case SiteClass.HowOftenToAutoSyncDocumentationEnum.weekly:
								if (lastTimeDocumentationSynced.NumberOfDaysSince() > 6) {
									autoSyncDocumentation = true;
								}

								break;
							}

							if (autoSyncDocumentation) {
								mainMenuForm.ex.WriteLastTimeDocumentationSynced(
									mainMenuForm.ex.GetCurrentExcavatorName, DateTime.Now);
								SyncDocumentation(mainMenuForm.SiteFromDPOffice, lastTimeDocumentationSynced);
							}
						}

						return;
					}
					case SourceOfProjectFile.MadeInZalriVia:
					case SourceOfProjectFile.USBPen:
					default:
						mainMenuForm.UseCodeList = false;
						return; //No need to compare version with anything else than ZalriVia Office database or Cyrerex models folder
					}
				}
			}
		}

		/// <summary>
		/// Loads this unit's record by the ID stored under the current excavator name and
		/// overwrites its user, device name, site, software version, GNSS type, unit ID and type.
		/// It then saves the record with insert-or-update and stores the returned ID, so the next
		/// call loads the same record.
		/// </summary>
		public void SetNavClass(SqlConnection DpOfficeConnection) {
			// This object carries only the ID. The next line replaces it with the record loaded
			// from the office.
			navClass = new PositionSystemClass();
			navClass.ID =
				mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(mainMenuForm.ex.GetCurrentExcavatorName);
			navClass = PositionSystemOperations.GetPositionSystemFromID(navClass.ID, DpOfficeConnection);
			navClass.LastUserID = mainMenuForm.UserClass.ID;
			navClass.CurrentDeviceOnUnitName = mainMenuForm.ex.GetCurrentExcavatorName;
			// A unit without an office site is registered with site 0.
			if (mainMenuForm.SiteFromDPOffice == null) {
				navClass.CurrentSiteID = 0;
			}
			else {
				navClass.CurrentSiteID = mainMenuForm.SiteFromDPOffice.ID;
			}

			// Version's constructor throws when ThisVersion is not a dotted version string.
			navClass.SoftwareVersion = new Version(mainMenuForm.ThisVersion);
			navClass.GnssType =
				UsefulEnumConverter.GetGNSSType(mainMenuForm.gpsInformation.positionSystemStruct
					.GNSSBrand);
			navClass.LastUnitID = mainMenuForm.GetCoordinatorIDlong();
			navClass.TypeOfPositionSystem = PositionSystemClass.TypeOfPositionSystemEnum.ZalriViaMachineControl;
			// The ID returned by insert-or-update is stored per excavator name and then read back
			// into navClass.ID, so memory and storage hold the same value.
			mainMenuForm.ex.StoreNavigationSystemIDOnDPOffice(mainMenuForm.ex.GetCurrentExcavatorName,
				SiteOperations.InsertOrUpdateMeasuringDevice(navClass, DpOfficeConnection));
			navClass.ID =
				mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(mainMenuForm.ex.GetCurrentExcavatorName);
		}

		/// <summary>
		/// The first check uses the earlier failure flag. Opening the connection then refreshes
		/// that flag, so the second check sees the new result and skips the sync when the open
		/// failed.
		/// </summary>
		internal void SettingsToCheckBeforeDiggingWindow() {
			using (SqlConnection DpOfficeConnection =
				new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
					.ConnectionStringZalriViaOfficeDatabase)) {
				if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
					mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
					mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice)) {
					mainMenuForm.HasZalriViaOfficeServerConnectionFailed =
						!UseFulIOMethods.OpenSQLOfficeConnectionSuccess(DpOfficeConnection);
					// check messages
					long userID = 0;
					// Until the user has been verified, the stored username and password are
					// checked, and on success UserClass is replaced with the full office record.
					if (!mainMenuForm.ZalriViaOfficeUserOK) {
						if (UserOperations.IsUsernameAndPasswordOK(mainMenuForm.UserClass.Username,
							mainMenuForm.UserClass.Password, ref userID, DpOfficeConnection)) {
							mainMenuForm.UserClass = UserOperations.GetUserFromID(userID,
								DpOfficeConnection);
							mainMenuForm.ZalriViaOfficeUserOK = true;
						}
					}

					// Messages are shown only to a verified user.
					if (mainMenuForm.ZalriViaOfficeUserOK) {
						var numberOfNewMessagesForUser =
							MessageOperations.GetNumberOfNewMessagesForUsersAndMachines(
								mainMenuForm.UserClass, mainMenuForm.GetCoordinatorIDlong(),
								DpOfficeConnection);
						ShowNewMessages(mainMenuForm, mainMenuForm.UserClass,
							numberOfNewMessagesForUser, DpOfficeConnection);
					}
				}

				if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
					mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
					mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice)) {
					// Backup and log work is queued first and runs alongside the synchronous sync
					// below. The sync's bool result is not used here.
					ThreadPool.QueueUserWorkItem(DPOfficeCommunication);
					SyncWithZalriViaOfficeBeforeEnteringDiggingWindow(
						mainMenuForm.projectInformationStruct, DpOfficeConnection);
				}
			}
		}

		/// <summary>
		/// Queues the last-point stamp so the caller does not wait on the database.
		/// </summary>
		public void SetLastTimePointStoredNavSystem() {
			// ReSharper disable once UnusedParameter.Local
			ThreadPool.QueueUserWorkItem(SetLastTimePointStoredZalriViaOffice);
		}

		/// <summary>
		/// Checks usability before opening, returns when the open fails, builds navClass if needed
		/// and then stamps the last stored point on the record.
		/// </summary>
		private void SetLastTimePointStoredZalriViaOffice(object obj) {
			if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
				mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
				mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice)) {
				using (SqlConnection DpOfficeConnection =
					new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
						.ConnectionStringZalriViaOfficeDatabase)) {
					mainMenuForm.HasZalriViaOfficeServerConnectionFailed =
						!UseFulIOMethods.OpenSQLOfficeConnectionSuccess(DpOfficeConnection);
					if (mainMenuForm.HasZalriViaOfficeServerConnectionFailed) {
						return;
					}

					if (navClass == null) {
						SetNavClass(DpOfficeConnection);
					}

					SiteOperations.SetPositionSystemlastTimePointStored(navClass,
						DpOfficeConnection);
				}
			}
		}

		// ReSharper disable once SuggestBaseTypeForParameter
		public static void ShowNewMessages(MainMenuForm mainMenuForm, UserClass userClass,
			int numberOfNewMessages,
			SqlConnection dPOfficeConnection) {
			// With one new message, the first one opens on its own. With more than one, the list
			// opens. With none, no form opens.
			if (numberOfNewMessages != 0) {
				if (numberOfNewMessages == 1) {
					var messageClasses = MessageOperations.GetNewMessagesForUserAndMachines(
						userClass,
						mainMenuForm.GetCoordinatorIDlong(),
						dPOfficeConnection);
					var viewMessageForm =
						new ViewMessageForm(mainMenuForm, messageClasses[0].ID, true);
					viewMessageForm.ShowDialog();
				}
				else {
					var newMessagesForm = new NewMessagesForm(mainMenuForm,
						MessageOperations.GetNewMessagesForUserAndMachines(mainMenuForm.UserClass,
							mainMenuForm.GetCoordinatorIDlong(), dPOfficeConnection), true);
					newMessagesForm.ShowDialog();
				}
			}

			// Runs for every call, including when there are no new messages.
			MessageOperations.UserHasReadMessages(userClass, dPOfficeConnection);
		}

		private void RefreshLayout(object obj) {
			// Control.Invoke marshals the layout refresh onto the main menu's UI thread.
			mainMenuForm.Invoke((ThreadStart)(() => { mainMenuForm.Refresh_MainMenuForm_Layout(); }));
		}

		public void UpdateMainMenuForm() {
			// ReSharper disable once UnusedParameter.Local
			ThreadPool.QueueUserWorkItem(RefreshLayout);
		}

		/// <summary>
		/// isConnected is evaluated once, and the steps run in order: backup (when licensed),
		/// coordinator-change report, error log, layout refresh, debug log. An exception from any
		/// step skips the rest and is swallowed.
		/// </summary>
		private void DPOfficeCommunication(object obj) {
			try {
				var isConnected =
					UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
						mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
						mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice);
				// (one backup and one coordinator report a sync)
				if (isConnected) {
					if (BackupLicensed(mainMenuForm)) {
						TakeBackupToDPOfficeIfApplicable();
					}

					WarnOfCoordinatorChangeIfApplicable();
				}

				if (isConnected) {
					CheckErrorLogAndSendIfNeeded();
				}

				if (isConnected) {
					UpdateMainMenuForm();
				}

				if (isConnected) {
					CheckIfDebugLogExists();
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Each call builds a new exporter that captures the site, the previous sync time, the user
		/// and the current navClass at queue time.
		/// </summary>
		private void SyncDocumentation(SiteClass siteFromDPOffice, DateTimeDP lastTimeSynced) {
			ThreadPool.QueueUserWorkItem(new DocumentationExporter(mainMenuForm, siteFromDPOffice,
					lastTimeSynced, mainMenuForm.UserClass, navClass)
				.SyncDocumentation);
		}

		private void WarnOfCoordinatorChangeIfApplicable() {
			// The changed flag is cleared only after CoordinatorChanged returns, so a failed
			// report is tried again on the next run.
			if (mainMenuForm.ex.ReadCoordinatorRecentlyChanged()) {
				try {
					BackupOperations.CoordinatorChanged(
						mainMenuForm.ex.ReadOldCoordinatorSerial(),
						mainMenuForm.ex.ReadNewCoordinatorSerial());
					mainMenuForm.ex.StoreCoordinatorRecentlyChanged(false);
				}
				catch {
					// ignored
				}
			}
		}

		/// <summary>
		/// Reads the license held by the form's syncWithOffice instance. Only ComputerOfficeFree
		/// and ComputerOfficeLicensed allow a backup.
		/// </summary>
		internal static bool BackupLicensed(MainMenuForm mainMenuForm) {
			var computerOfficeLicense = mainMenuForm.syncWithOffice.ComputerOfficeLicense;
			switch (computerOfficeLicense) {
			case LicenseTypes.ComputerOfficeFree:
			case LicenseTypes.ComputerOfficeLicensed:
				return true;
			default:
				return false;
			}
		}

		private void TakeBackupToDPOfficeIfApplicable() {
			// Three gates must all pass: pending changes, auto-backup enabled and a usable office
			// connection.
			if (mainMenuForm.ex.ReadChangesMadeToSystemThatShouldBeBackedup()) {
				if (mainMenuForm.ex.ReadDPOfficeAutoBackup()) {
					if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(
						mainMenuForm.HasZalriViaOfficeServerConnectionFailed,
						mainMenuForm.UserHasSelectedNotToConnectToZalriViaOffice)) {
						try {
							var files = new List<string>();
							var pathsRelative = new List<string>();
							// Directory.GetFiles without a search option lists only the top level
							// of the ZalriVia folder.
							var allFilesPathOnUSB =
								Directory.GetFiles(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder);
							// Error log files are left out, matched in any case. Relative paths
							// are built by removing the ZalriVia folder prefix from each file
							// path.
							for (var i = 0; i < allFilesPathOnUSB.Length; i++) {
								if (!UsefulStringMethods.Contains(allFilesPathOnUSB[i].ToLower(),
									"errorlog")) {
									files.Add(allFilesPathOnUSB[i]);
									pathsRelative.Add(
										allFilesPathOnUSB[i].Replace(
											ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder,
											""));
								}
							}

							// The backup runs only when CoordinatorId parses as a long. Any text
							// that fails to parse skips it.
							var coordinatorIdOneBackupLicensed = false;
							try {
								long.Parse(mainMenuForm.CoordinatorId);
								coordinatorIdOneBackupLicensed = true;
							}
							catch {
								// ignored
							}

							if (coordinatorIdOneBackupLicensed) {
								// The pending-changes flag is cleared before the upload starts.
								mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(false);
								var userIDTemp = SetUserClassToValidUserIfNeeded();
								using (SqlConnection DPOfficeConnection =
									new SqlConnection(
										ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
											.ConnectionStringZalriViaOfficeDatabase)) {
									mainMenuForm.HasZalriViaOfficeServerConnectionFailed =
										!UseFulIOMethods.OpenSQLOfficeConnectionSuccess(
											DPOfficeConnection);
									// The MAC address with its colons removed is read as
									// hexadecimal. For example, 00:1A:2B:3C:4D:5E becomes
									// 0x001A2B3C4D5E, which is 112394521950. Only SqlException is
									// caught here; any other exception reaches
									// DPOfficeCommunication.
									BackupOperations.TakeBackup(
										mainMenuForm.UserClass.CompanyID,
										userIDTemp,
										Convert.ToInt64(
											Computer.MacAddress.Replace(":", string.Empty),
											16),
										files.ToArray(), pathsRelative.ToArray(),
										DPOfficeConnection, false);
								}
							}
						}
						catch (SqlException) {
						}
					}
				}
			}
		}

		/// <summary>
		/// Opens its own connection. Open throws when the server cannot be reached.
		/// </summary>
		public void SendNoAccuracyReport() {
			using (SqlConnection DpOfficeConnection =
				new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
					.ConnectionStringZalriViaOfficeDatabase)) {
				DpOfficeConnection.Open();
				SendNoAccuracyReport(DpOfficeConnection);
			}
		}

		private void SendNoAccuracyReport(SqlConnection DpOfficeConnection) {
			// The latch is set before the inserts, so a failing insert still counts as sent.
			if (!accuracyReportSent) {
				accuracyReportSent = true;
				// Uses one benchmark of the current site. The report carries NoAccuracyPerformed
				// as both offsets and an empty bucket name.
				var benchmark =
					SiteOperations.GetOneBenchmark(mainMenuForm.SiteFromDPOffice.ID, DpOfficeConnection);
				SiteOperations.InsertBenchMarkAccuracyTest((new ClassDefinitions.BenchmarkTestClass {
					PositionSystemID =
						mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(mainMenuForm.ex
							.GetCurrentExcavatorName),
					Benchmark = benchmark,
					BenchMarkID = benchmark.ID,
					BenchMarkAccuracy = DocumentationOperations
						.GetBenchmarkAccuracyFromMachineIDNameAndSiteID(mainMenuForm.ex
								.GetCurrentExcavatorName, mainMenuForm.mainMenuForm.SiteFromDPOffice,
							mainMenuForm.ex.ReadNavigationSystemIDOnDPOffice(
								mainMenuForm.ex.GetCurrentExcavatorName),
							mainMenuForm.allTextStrings.StandardMachineControl, DpOfficeConnection),
					MachineControlBucketName = "",
					MachineControlMachineName = mainMenuForm.ex.GetCurrentExcavatorName,
					OffsetHorisontalInMeters = ClassDefinitions.BenchmarkTestClass.NoAccuracyPerformed,
					OffsetVerticalInMeters = ClassDefinitions.BenchmarkTestClass.NoAccuracyPerformed,
					UserID = mainMenuForm.UserClass.ID
				}), DpOfficeConnection);
			}
		}

		/// <summary>
		/// The file is a series of records in StartX and EndX marker lines (as
		/// UseFulIOMethods.WriteExceptionLogToDisk writes them), each closed by EndLog. A Start
		/// marker clears the buffer, the lines in between are joined with line breaks and the
		/// matching End marker assigns the buffer to a field; EndLog submits the record. Each record
		/// starts from an empty ErrorLogClass. The records the office did not take (no connection)
		/// stay in the file for the next run; the others are removed.
		/// </summary>
		public void CheckErrorLogAndSendIfNeeded() {
			CheckErrorLogAndSendIfNeeded(BackupOperations.AddErrorLogMachineControl);
		}

		/// <summary>
		/// The same with the sender of one record given (the office's stored procedure in the
		/// program); returns how many records were sent.
		/// </summary>
		public static int CheckErrorLogAndSendIfNeeded(Action<ErrorLogClass> sendRecord) {
			// Without the startup error log file nothing is read or rewritten, and 0 is returned.
			if (!UseFulIOMethods.ErrorLogToServerOnStartupExists()) {
				return 0;
			}
			var lines = UseFulIOMethods.GetAllInfoFromErrorLogToServerOnStartup();
			var notSent = new List<string>();
			// Collects every line of the current record, markers included, so a record that was
			// not taken can be written back exactly as read.
			var recordLines = new List<string>();
			var errorLogClass = new ErrorLogClass();
			var sb = new StringBuilder();
			var sent = 0;
			foreach (var line in lines) {
				recordLines.Add(line);
				// A marker is recognised only when it is the whole line.
				switch (line) {
				case "StartType":
				case "StartMessage":
				case "StartStackTrace":
				case "StartInnerExceptionType":
				case "StartInnerExceptionMessage":
				case "StartInnerExceptionStackTrace":
				case "StartVersion":
				case "StartCoordinatorSerial":
					// Text outside any Start and End pair lands in the buffer and is discarded
					// when the next Start marker replaces it.
					sb = new StringBuilder();
					break;
				case "EndType":
					errorLogClass.Type = sb.ToString();
					break;
				case "EndMessage":
					errorLogClass.Message = sb.ToString();
					break;
				case "EndStackTrace":
					errorLogClass.StackTrace = sb.ToString();
					break;
				case "EndInnerExceptionType":
					errorLogClass.InnerExceptionType = sb.ToString();
					break;
				case "EndInnerExceptionMessage":
					errorLogClass.InnerExceptionMessage = sb.ToString();
					break;
				case "EndInnerExceptionStackTrace":
					errorLogClass.InnerExceptionStackTrace = sb.ToString();
					break;
				case "EndVersion":
					errorLogClass.Version = sb.ToString();
					break;
				case "EndCoordinatorSerial":
					int serial;
					// The trimmed text is parsed as an int; on failure 11111111 is stored. For
					// example, " 12345 " gives 12345, while "abc" or a value beyond int range
					// gives 11111111.
					errorLogClass.CoordinatorSerial = int.TryParse(sb.ToString().Trim(), out serial) ? serial : 11111111;
					break;
				// An exception of any type counts as not taken and keeps the record's lines.
				case "EndLog":
					try {
						sendRecord(errorLogClass);
						sent++;
					}
					catch (Exception) {
						// not taken (no office): kept for the next run
						notSent.AddRange(recordLines);
					}
					// Both are reset after every EndLog, so no field carries over to the next
					// record.
					recordLines = new List<string>();
					errorLogClass = new ErrorLogClass();
					break;
				default:
					// A line break goes between lines, never after the last one. For example,
					// lines a and b give a, a newline, then b.
					if (sb.Length > 0) {
						sb.Append(Environment.NewLine);
					}
					// WriteExceptionLogToDisk puts a blank before a line that would read as a marker
					sb.Append(line.StartsWith(" Start") || line.StartsWith(" End") ? line.Substring(1) : line);
					break;
				}
			}
			// lines after the last EndLog are an unfinished record (the program stopped while writing)
			notSent.AddRange(recordLines);
			// When every record was taken, or the file held none, the file is recreated empty.
			// Otherwise only the unsent lines are written back, in their original order.
			if (notSent.Count == 0) {
				UseFulIOMethods.DeleteAndCreateErrorLogToServerOnStartup();
			}
			else {
				UseFulIOMethods.ReplaceErrorLogToServerOnStartup(notSent);
			}
			return sent;
		}

		/// <summary>
		/// The coordinator ID is parsed as an int and becomes 0 when it does not parse. A
		/// SqlException is swallowed, and the file is then deleted whether or not the upload
		/// worked. Any other exception skips the delete.
		/// </summary>
		private void CheckIfDebugLogExists() {
			//Logs that haven't been sent will be sent here
			if (File.Exists(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.FilePath())) {
				try {
					var coordinatorSerialToInt = 0;
					try {
						coordinatorSerialToInt = int.Parse(mainMenuForm.CoordinatorId);
					}
					catch {
						// ignored
					}

					AdministratorOperations.AddDebugLog(coordinatorSerialToInt,
						ZalriVia.Common.Utilities.FileUtilities.StartupPaths.FileName,
						File.ReadAllBytes(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.FilePath()));
				}
				catch (SqlException exception) {
					exception.ToString();
				}
			}

			if (File.Exists(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.FilePath())) {
				File.Delete(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.FilePath());
			}
		}

		/// <summary>
		/// A company ID of 0 is replaced by 2 directly on the shared UserClass. A user ID of 0
		/// returns 1 without changing UserClass.
		/// </summary>
		private long SetUserClassToValidUserIfNeeded() {
			if (mainMenuForm.UserClass.CompanyID == 0) {
				mainMenuForm.UserClass.CompanyID = 2;
			}

			var userIDTemp = mainMenuForm.UserClass.ID;
			if (mainMenuForm.UserClass.ID == 0) {
				userIDTemp = 1;
			}

			return userIDTemp;
		}

		public void UploadSBF(string[] info) {
			// The array is passed as the work item's state and read back by UploadSBFToServer.
			ThreadPool.QueueUserWorkItem(UploadSBFToServer, info);
		}

		/// <summary>
		/// info[0] is a file name relative to the ZalriVia folder and info[1] is passed through
		/// unchanged. The upload ignores the stored connection-failure flags. The file is then
		/// copied to a USB drive, if one is attached, under a name prefixed with the coordinator
		/// ID, and deleted locally in every case.
		/// </summary>
		public void UploadSBFToServer(object obj) {
			var info = (string[])obj;
			// Modifies the caller's array in place, so afterwards info[0] holds the full path.
			info[0] = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + info[0];
			if (UsefulBoolMethods.IsInternetConnectedAndZalriViaOfficeUsable(false, false)) {
				SiteOperations.UpLoadSBF(SetUserClassToValidUserIfNeeded(),
					mainMenuForm.GetCoordinatorIDlong(), info[0], File.ReadAllBytes(info[0]),
					mainMenuForm.VersionNumber, info[1]);
			}

			var s = string.Empty;
			if (ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref s)) {
				// The copy goes to the drive path, a backslash, the coordinator ID and the file
				// name. For example, coordinator 123 and log.sbf give log file 123log.sbf on the
				// drive.
				var defaultLogFiles = s + "\\" + mainMenuForm.GetCoordinatorIDlong() + Path.GetFileName(info[0]);
				if (File.Exists(info[0])) {
					File.Copy(info[0], defaultLogFiles);
				}
			}

			if (File.Exists(info[0])) {
				File.Delete(info[0]);
			}
		}

		public void SyncMessages() {
			// Cleared before queuing, so readers see false until the fetch completes.
			messagesSynced = false;
			ThreadPool.QueueUserWorkItem(GetMessages);
		}

		private void GetMessages(object obj) {
			try {
				// Checks only general internet access, not the office failure flags, and passes no
				// connection to the message query.
				if (GNSSController.IsInternetConnected()) {
					messagesWithSubjectsOnly =
						MessageOperations.GetMessageSubjectsForUserAndMachines(mainMenuForm.UserClass,
							mainMenuForm.GetCoordinatorIDlong());
					messagesSynced = true;
				}
			}
			catch (SqlException) {
				// ignored
			}
		}

		/// <summary>
		/// Opens a connection and calls the plan check only to obtain siteID, ignoring whether an
		/// update exists. It then loads the site with its benchmark count and rebuilds navClass
		/// against that site.
		/// </summary>
		public void GetSiteAndNav(ProjectInformationStruct projectToCheck,
			VerifyGPSForm verifyGPSForm) {
			using (SqlConnection DpOfficeConnection =
				new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
					.ConnectionStringZalriViaOfficeDatabase)) {
				DpOfficeConnection.Open();
				var planChecked = false;
				long siteID = 0;
				SiteOperations.IsThereAnUpdatedPlan(projectToCheck.PlanID,
					projectToCheck.TimeAssociatedWithFile, ref siteID, DpOfficeConnection,
					out planChecked);
				mainMenuForm.SiteFromDPOffice = SiteOperations.GetSiteWithNumberOfBenchmarks(siteID,
					ref numberOfBenchmarksDPOffice, DpOfficeConnection);
				SetNavClass(DpOfficeConnection);
			}
		}

		public void SyncBackupAndOtherItems() {
			ThreadPool.QueueUserWorkItem(DPOfficeCommunication);
		}

		public void SetComputerOfficeLicense() {
			// The no-argument form queues the lookup only while no license has been set. The
			// connection overload checks the flag again.
			if (!computerOfficeLisenseSet) {
				// ReSharper disable once UnusedParameter.Local
				ThreadPool.QueueUserWorkItem(SetComputerOfficeLicense);
			}
		}

		/// <summary>
		/// Any failure, including no connection, is written to the exception log file, and the
		/// license stays unchanged.
		/// </summary>
		private void SetComputerOfficeLicense(object obj) {
			try {
				if (GNSSController.IsInternetConnected()) {
					using (SqlConnection DpOfficeConnection =
						new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
							.ConnectionStringZalriViaOfficeDatabase)) {
						DpOfficeConnection.Open();
						SetComputerOfficeLicense(DpOfficeConnection, mainMenuForm.UserClass);
					}
				}
			}
			catch (Exception ex) {
				ExceptionLogger.LogToFile(ex);
			}
		}

		public void SetComputerOfficeLicense(SqlConnection dPOfficeConnection, UserClass userClass) {
			if (!computerOfficeLisenseSet) {
				// The lookup sends the MAC address, the computer type, the user's company and user
				// IDs and the coordinator ID, and fills hardwareID by ref. Assigning through the
				// property sets the latch.
				ComputerOfficeLicense = HardwareOperations.GetComputerLicenseFromFieldComputer(
					Computer.MacAddress,
					Computer.IsAvalueComputer()
						? ComputerType.AvalueComputer
						: ComputerType.AdvantechOriginal, dPOfficeConnection, new ZalriVia.Business.Entities.UserClass(userClass.CompanyID, userClass.ID),
					mainMenuForm.GetCoordinatorIDlong(), ref hardwareID);
			}
		}

		/// <summary>
		/// Always performs the lookup and overwrites the license, whether or not one was already
		/// set.
		/// </summary>
		public void SetComputerOfficeLicense(UserClass userClass) {
			using (SqlConnection DpOfficeConnection =
				new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings
					.ConnectionStringZalriViaOfficeDatabase)) {
				DpOfficeConnection.Open();
				ComputerOfficeLicense = HardwareOperations.GetComputerLicenseFromFieldComputer(
					Computer.MacAddress,
					Computer.IsAvalueComputer()
						? ComputerType.AvalueComputer
						: ComputerType.AdvantechOriginal, DpOfficeConnection, new ZalriVia.Business.Entities.UserClass(userClass.CompanyID, userClass.ID),
					mainMenuForm.GetCoordinatorIDlong(), ref hardwareID);
			}
		}

		public void SetComputerSerial(string serial) {
			// The serial is stored against this computer's MAC address.
			HardwareOperations.SetComputerSerial(Computer.MacAddress, serial);
		}

		public void SendNoNMEA(SqlConnection dPOfficeConnection, double[] noNMEA) {
			// Sends the statistics keyed by MAC address, together with the coordinator ID, program
			// version and the rover receiver's serial number.
			HardwareOperations.SetNoNMEAStatistics(
				Computer.MacAddress,
				dPOfficeConnection,
				mainMenuForm.GetCoordinatorIDlong(),
				noNMEA,
				mainMenuForm.VersionNumber,
				mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver]
					.SerialNumber);
		}
	}
}
