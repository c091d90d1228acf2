/*
 * Shows a live table of rover hardware and cellular status that keeps refreshing until the user
 * leaves. The constructor builds the rows once and draws them, then starts a BackgroundWorker. The
 * worker's DoWork loop queries the rover and rewrites the second column of each row by fixed
 * index, calling ReportProgress after each write. ProgressChanged repaints the list under
 * drawingLock. The Back handler cancels the worker and then takes the same lock, so a repaint in
 * progress ends before the controls are disposed. The row indices used by the loop must match the
 * order in which CreateListbox adds rows.
 */
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo;
using TorlaLin.Mathematics;
using TorlaLin.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace ZalriVia.Forms.Settings.Hardware.GPS.GPSSystemsInfo
{
    public class HardwareInformationForm : TorlaLin.Forms.ZalriViaForm
	{
		/// <summary>
		/// Rows are addressed by position; CreateListbox sets the index of each.
		/// </summary>
		private TwoColumnListBox listBox;

		private PictureBoxButton BackButton;

		private System.Windows.Forms.Timer timer;

		private BackgroundWorker worker;

		/// <summary>
		/// Counts loop passes between internet checks; the branch in WorkerOnDoWork resets it.
		/// </summary>
		private int iConnectedCounter;

		/// <summary>
		/// Held while repainting; Back takes it briefly to wait for a repaint to finish.
		/// </summary>
		private object drawingLock = new object();

		/// <summary>
		/// Last connectivity result, reused on passes that skip the check; stays true until the
		/// first check runs.
		/// </summary>
		private bool bConnected = true;

		private IContainer components;

		public HardwareInformationForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			mainMenuForm.gpsInformation.LogGPSData = true;
			worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += WorkerOnDoWork;
			worker.ProgressChanged += WorkerOnProgressChanged;
			// The rows must exist before the first draw and before the worker starts, because the
			// worker writes into them by index.
			CreateListbox();
			listBox.DrawListBox();
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// BackgroundWorker raises this on the thread that started it, here the form's thread, once
		/// for every ReportProgress call, so the screen updates row by row. It is skipped once
		/// cancellation is requested, so a closing form is not drawn.
		/// </summary>
		private void WorkerOnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (!worker.CancellationPending)
			{
				lock (drawingLock)
				{
					try
					{
						listBox.DrawListBox();
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex);
					}
				}
			}
		}

		/// <summary>
		/// Loops until cancelled and checks for cancellation after every report, so leaving the
		/// form ends the loop after at most one more step. An exception not caught inside a step is
		/// logged by the outer catch, and the next pass starts again from row 0.
		/// </summary>
		private void WorkerOnDoWork(object sender, DoWorkEventArgs e)
		{
			while (!worker.CancellationPending)
			{
				try
				{
					try
					{
						listBox.ChangeItemSecondColumn(0, mainMenuForm.GnssController.rover.GetCellularServiceProviderName());
					}
					catch (Exception ex)
					{
						// If the provider name can't be read, the row shows "Not found" and the
						// pass carries on.
						listBox.ChangeItemSecondColumn(0, "Not found");
						Console.WriteLine(ex);
					}
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					short cellularReceivedSignalStrength = mainMenuForm.GnssController.rover.GetCellularReceivedSignalStrength();
					CellularPacketSwitchedStatusIndication cellularPacketSwitchedStatusIndication = mainMenuForm.GnssController.rover.GetCellularPacketSwitchedStatusIndication();
					double signalPercentage = TorlaLin.Mathematics.MathLibrary.ConvertCellularSignalStrengthToPercentage(cellularReceivedSignalStrength, cellularPacketSwitchedStatusIndication, mainMenuForm.GnssController.rover);
					// P0 formats a fraction as a whole percentage, for example 0.87 becomes about
					// "87 %", depending on culture.
					listBox.ChangeItemSecondColumn(1, signalPercentage.ToString("P0"));
					string networkTechnology = GnssRover.MobileNetworkTechnologyName[cellularPacketSwitchedStatusIndication];
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					listBox.ChangeItemSecondColumn(2, networkTechnology);
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					// The internet check runs on the first pass and then once every 21 passes. A
					// counter of 0 triggers a check and becomes 1; later passes raise it to 21,
					// which resets it to 0, so the next pass checks again. Between checks, row 3
					// shows the cached bConnected.
					if (iConnectedCounter == 0)
					{
						bConnected = mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS();
						iConnectedCounter++;
					}
					else
					{
						iConnectedCounter++;
						if (iConnectedCounter > 20)
						{
							iConnectedCounter = 0;
						}
					}
					if (bConnected)
					{
						listBox.ChangeItemSecondColumn(3, mainMenuForm.allTextStrings.Navigation_Yes);
					}
					else
					{
						listBox.ChangeItemSecondColumn(3, mainMenuForm.allTextStrings.Navigation_No);
					}
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					// A rover that throws NotSupportedException for power reporting leaves row 4
					// with its previous text; the pass still reports progress and continues.
					try
					{
						if (mainMenuForm.GnssController.rover.GetPowerGood())
						{
							listBox.ChangeItemSecondColumn(4, mainMenuForm.allTextStrings.Navigation_OK);
						}
						else
						{
							listBox.ChangeItemSecondColumn(4, mainMenuForm.allTextStrings.Digging_Off);
						}
					}
					catch (NotSupportedException)
					{
					}
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					try
					{
						// Voltage is rounded to one decimal, for example 12.46 becomes "12.5V",
						// and gets the full-battery text as a prefix when BatteryFull is set. An
						// unsupported battery query leaves row 5 unchanged.
						if (mainMenuForm.GnssController.rover.GetBatteryStatus().BatteryFull)
						{
							listBox.ChangeItemSecondColumn(5, mainMenuForm.allTextStrings.GPS_Full + "(" + Math.Round(mainMenuForm.GnssController.rover.GetBatteryStatus().BatteryVoltage, 1).ToString() + "V)");
						}
						else
						{
							listBox.ChangeItemSecondColumn(5, Math.Round(mainMenuForm.GnssController.rover.GetBatteryStatus().BatteryVoltage, 1).ToString() + "V");
						}
					}
					catch (NotSupportedException)
					{
					}
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					listBox.ChangeItemSecondColumn(6, mainMenuForm.GnssController.rover.GetCellularOperatorName());
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					// Only the highest of the reported temperatures is shown, with no decimals.
					listBox.ChangeItemSecondColumn(7, mainMenuForm.GnssController.rover.GetTemperatures().Maximum.ToString("F0") + " °C");
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					listBox.ChangeItemSecondColumn(8, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber);
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					// Row 9 shows UHF signal strength only for correction from a base over UHF radio. Otherwise it holds
					// the caster name, which is set once in CreateListbox and never refreshed.
					if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == ZalriVia.Enums.CorrectionSignalSource.Base)
					{
						listBox.ChangeItemSecondColumn(9, mainMenuForm.GnssController.rover.GetUhfRadioReceivedSignalStrength().ToString() + " dBm");
					}
					else
					{
						listBox.ChangeItemSecondColumn(10, new List<string>(mainMenuForm.GnssController.rover.SimOwnPhoneNumbers)[0]);
					}
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					// A null SimNumber throws on Length and the outer catch restarts the pass. The
					// number is split at 10 characters across rows 11 and 12: a 19-character
					// number gives 10 and 9 characters, while a number of 10 characters or fewer
					// goes entirely into row 11 and leaves row 12 empty.
					string simNumber = mainMenuForm.GnssController.rover.SimNumber;
					string simNumberFirstPart = string.Empty;
					string simNumberSecondPart = string.Empty;
					if (simNumber.Length > 10)
					{
						simNumberFirstPart = simNumber.Substring(0, 10);
						simNumberSecondPart = simNumber.Substring(10, simNumber.Length - 10);
					}
					else
					{
						simNumberFirstPart = simNumber;
						simNumberSecondPart = "";
					}
					if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == ZalriVia.Enums.CorrectionSignalSource.Base)
					{
						listBox.ChangeItemSecondColumn(10, new List<string>(mainMenuForm.GnssController.rover.SimOwnPhoneNumbers)[0]);
					}
					else
					{
						listBox.ChangeItemSecondColumn(11, simNumberFirstPart);
						listBox.ChangeItemSecondColumn(12, simNumberSecondPart);
					}
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == ZalriVia.Enums.CorrectionSignalSource.Base)
					{
						listBox.ChangeItemSecondColumn(11, simNumberFirstPart);
						listBox.ChangeItemSecondColumn(12, simNumberSecondPart);
					}
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					// Processor load is a fraction shown as a whole percentage, like the signal
					// row.
					listBox.ChangeItemSecondColumn(13, mainMenuForm.GnssController.rover.GetGnssProcessorLoad().ToString("p0"));
					worker.ReportProgress(1);
					if (worker.CancellationPending)
					{
						break;
					}
					listBox.ChangeItemSecondColumn(14, mainMenuForm.GnssController.rover.GetGnssUptime().ToString());
					worker.ReportProgress(1);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}
			}
		}

		/// <summary>
		/// Cancels the worker, then waits on drawingLock so any repaint in progress finishes before
		/// disposal; the empty lock body exists only to wait. After opening PositionSystemInfoForm,
		/// it detaches and disposes the button, the picture box and the worker before closing this
		/// form.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (worker.IsBusy)
			{
				worker.CancelAsync();
			}
			lock (drawingLock)
			{
			}
			new PositionSystemInfoForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			BackButton?.Dispose();
			PictureBox_ZalriViaForm?.Dispose();
			worker?.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Rows are built in a fixed order: 0 provider, 1 signal, 2 network, 3 internet, 4 power, 5
		/// UPS battery, 6 operator, 7 temperature, 8 serial, 9 UHF strength or caster, 10 phone, 11
		/// SIM, 12 unlabelled, 13 processor load, 14 uptime, and optionally 15 active SIM. Each
		/// AddItem is paired with AddItemSecondColum so both columns stay the same length.
		/// </summary>
		private void CreateListbox()
		{
			listBox = new TwoColumnListBox(this, mainMenuForm);
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_ServiceProvider);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_PhoneSignal);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_Cellular_Network);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Internet);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_PowerSupply);
			listBox.AddItemSecondColum("");
			listBox.AddItem("UPS " + mainMenuForm.allTextStrings.Sensor_Battery);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_NetworkOperator);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Temperature);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.Sensor_SerialNumber);
			listBox.AddItemSecondColum("");
			if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == ZalriVia.Enums.CorrectionSignalSource.Base)
			{
				listBox.AddItem("UHF " + mainMenuForm.allTextStrings.Sensor_SignalStrength);
				listBox.AddItemSecondColum("");
			}
			else
			{
				listBox.AddItem(mainMenuForm.allTextStrings.GPS_NTRIP + " " + mainMenuForm.allTextStrings.Cellular_Caster.ToLower());
				listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentCaster(mainMenuForm.ex.ReadCurrentNavigationSetup()));
			}
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_PhoneNumber);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.Cellular_SIMNumber);
			listBox.AddItemSecondColum("");
			// This unlabelled row holds any characters of the SIM number past the tenth.
			listBox.AddItem("");
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_ProcessorLoad);
			listBox.AddItemSecondColum("");
			listBox.AddItem(mainMenuForm.allTextStrings.GPS_UpTime);
			listBox.AddItemSecondColum("");
			// The active-SIM row is added only for rovers with two SIM options and is not
			// rewritten by the worker loop.
			if (UsefulBoolMethods.HasTwoSimcardOpportunities(mainMenuForm.GnssController.rover))
			{
				listBox.AddItem(AllTextStrings_NotNeedingTranslation.SIM);
				listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.GnssController.rover.SimActive));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(800, 450);
			base.Text = "HardwareInformationForm";
		}
	}
}
