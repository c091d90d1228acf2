/*
 * Shows the settings of the current position system as a two-column list of labels and current
 * values, and opens a settings form for the selected row. The constructor first loads the current
 * position system into mainMenuForm.gpsInformation.positionSystemStruct, and everything after that
 * reads from it. InitalizeOneGPSListBox builds rows in an order that depends on the GPS brand, the
 * system type and the NMEA type. DetailsButton_Pressed maps the selected index back to a form
 * using that same order, so any change to the rows has to be made in both methods. The firmware
 * button checks each rover component for new firmware, asks the user about each one, then
 * downloads and runs the upgrade.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.IO;
using System.Threading;
using ZalriVia.GnssPositioning;
using ZalriVia.LanguageTextStrings;
using ClassDefinitions;
using DataBaseOperations;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses;
using ZalriVia.MagneticCalculations;
using System.Resources;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ForStartupAndZalriViaProgramUpdate;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	/// <summary>
	/// The mainMenuForm, Graphics_ZalriViaForm and PictureBox_ZalriViaForm members used here are
	/// not declared in this class, so they come from ZalriViaForm.
	/// </summary>
	internal class EnterPositionSystemForm : ZalriViaForm
	{
		
		#region Local Variable

		//BUTTONS
		private PictureBoxButton BackButton;
		private PictureBoxButton DetailsButton;
		private PictureBoxButton UpdateFirmwareButton;

		//LISTBOX
		private ZalriVia.GraphicClasses.TwoColumnListBox listBoxbjorn;

		//OBJECTS
		private int iSelectedIndex;
		/// <summary>
		/// Assigned by SetSettingsGPS on a thread-pool thread and passed to ChooseCellNetForm. It
		/// stays null until GetUmtsNetworks succeeds at least once.
		/// </summary>
		private UmtsNetworkCollection networks;
		/// <summary>
		/// Created in InitializeComponent and disposed in Dispose(bool).
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// The steps run in a fixed order. The position system struct must be read before
		/// AddControlsAndCreateObjects runs, because the list title and every row are built from
		/// it.
		/// </summary>
		internal EnterPositionSystemForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;

			iSelectedIndex = iSelectedIndexIncoming;
			
			//ZalriViaGNSSController
			mainMenuForm.gpsInformation.positionSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositionSystem(), mainMenuForm );
			
			// Builds the title, the list and the buttons from the struct that was just loaded.
			AddControlsAndCreateObjects();
		}

		#region Load, open and close methods

		/// <summary>
		/// Applies the standard window settings first, then draws the title, fills the list,
		/// restores the selection and creates the three buttons.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			//TITLE
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			// The list heading is the system name followed by the brand in parentheses, with no
			// space between them. For example, a name "Rover" and a brand string "B" give
			// "Rover(B)".
			string tagName = mainMenuForm.gpsInformation.positionSystemStruct.Name + "(" + mainMenuForm.gmc.getStringsMethods.GetGPSBrandString(mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand) + ")";
			
			//Create listbox
			listBoxbjorn = new ZalriVia.GraphicClasses.TwoColumnListBox(this, tagName, "", mainMenuForm);
			//ZalriViaGNSSController
			InitalizeOneGPSListBox();
			// This check keeps the selection in range. For example, with the ZalriVia_GNSS brand,
			// index 10 is the SIM row. If the rover lacks a second SIM, there are only 10 items,
			// so 10 > 10 is false and row 0 is selected.
			if (listBoxbjorn.NumberOfItems > iSelectedIndex)
			{
				listBoxbjorn.SelectedIndex = iSelectedIndex;
			}
			else
			{
				listBoxbjorn.SelectedIndex = 0;
			}

			//Create buttons
			//Back
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			// Each Pressed handler attached here is detached again in DisposeAndClose.
			BackButton.Pressed+=new EventHandler(BackButton_Pressed);	
			
			//ZalriViaGNSSController
			DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
			DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

			UpdateFirmwareButton = mainMenuForm.gmc.buttonMet.GetFirmwareButton(mainMenuForm, this);
			UpdateFirmwareButton.Pressed+=new EventHandler(UpdateFirmwareButton_Pressed);
		}

		/// <summary>
		/// An internet connection is checked first, then the licence. Each rover component with new
		/// firmware gets its own prompt, download and upgrade. The firmware update folder is
		/// deleted afterwards, unless the licence check failed.
		/// </summary>
		private void UpdateFirmwareButton_Pressed(object sender, System.EventArgs e)
		{
			if (ZalriVia.GNSS.GNSSController.IsInternetConnected())
			{
				if (UsefulBoolMethods.FirmwareUpdateLicensed(mainMenuForm))
				{
					bool foundFirmware = false;
					// Iterates the keys of the rover's component dictionary. The value for each
					// key holds the component id and its current firmware version.
					foreach (GnssRoverComponent roverComponent in mainMenuForm.GnssController.rover.Components.Keys)
					{
						// This instance is replaced by the out argument of
						// DoesNewAndvalidFirmwareExist.
						FirmwareClass firmwareClass = new FirmwareClass();
						bool newFirmware = ZalriViaGNSSSpecific.FirmwareUpgrades.DoesNewAndvalidFirmwareExist(mainMenuForm.GnssController.rover.Components[roverComponent], out firmwareClass);
						if (newFirmware == true)
						{
							// Set as soon as any component has new firmware, even if the user
							// declines it. The "no new firmware" message then does not appear.
							foundFirmware = true;
							StringBuilder messageBoxText = new StringBuilder();
							messageBoxText.Append(mainMenuForm.allTextStrings.ProgramSettings_NewVersion);
							messageBoxText.Append(" ");
							messageBoxText.Append(firmwareClass.VersionNumber);
							messageBoxText.Append("\n");
							messageBoxText.Append(mainMenuForm.allTextStrings.ProgramSettings_CurrentVersion);
							messageBoxText.Append(" ");
							messageBoxText.Append(mainMenuForm.GnssController.rover.Components[roverComponent].CurrentFirmwareVersion);
							messageBoxText.Append("\n");
							messageBoxText.Append(mainMenuForm.allTextStrings.GPS_FirmwareUpgradeWillTakeAbout);
							// Adds an estimated duration in minutes for the component type. The
							// receiver takes 20, the two sensors 5 each, the modem 15, and any
							// other id 20. For example, a modem prompt reads "...take about 15
							// minutes. Continue?".
							switch (mainMenuForm.GnssController.rover.Components[roverComponent].ComponentId)
							{
								case GnssRoverComponentId.GpsReceiver:
									messageBoxText.Append(" 20 ");
									break;
								case GnssRoverComponentId.MagneticHeading:
									messageBoxText.Append(" 5 ");
									break;
								case GnssRoverComponentId.TiltAndAccelerometer:
									messageBoxText.Append(" 5 ");
									break;
								case GnssRoverComponentId.CellularModem:
									messageBoxText.Append(" 15 ");
									break;
								default:
									messageBoxText.Append(" 20 ");
									break;
							}
							messageBoxText.Append(mainMenuForm.allTextStrings.ProgramSettings_Minutes.ToLower());
							messageBoxText.Append(". ");
							messageBoxText.Append(mainMenuForm.allTextStrings.GPS_Continue);
							messageBoxText.Append("?");
							MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, messageBoxText.ToString(), MessageBoxDP.Buttons.YesAndNo);
							DialogResult result = messageBoxDP.ShowDialog();
							// Answering No skips only this component, and the loop moves on to the
							// next key.
							if (result == DialogResult.Yes)
							{
								DownloadingFileForm downloadingFileForm = new DownloadingFileForm(mainMenuForm, firmwareClass);
								downloadingFileForm.ShowDialog();
								// The files fetched by the download dialog are handed to the
								// upgrade form together with the component key, so the upgrade
								// applies to that component.
								ZalriViaIOMethods.FileStruct[] files = downloadingFileForm.Files;
								FirmwareUpgradeForm firmwareUpgradeForm = new FirmwareUpgradeForm(mainMenuForm, files, roverComponent);

								try
								{
									// This form is hidden while the upgrade runs and shown again
									// once both dialogs are closed. If an exception is thrown, it is
									// shown again, the error is reported and no further components
									// are processed.
									Visible = false;
									firmwareUpgradeForm.ShowDialog();
									downloadingFileForm.DisposeAndClose();
									firmwareUpgradeForm.DisposeAndClose();
									Visible = true;
								}
								catch (Exception ex)
								{
									Visible = true;
									new MessageBoxDP(mainMenuForm, ex.Message, MessageBoxDP.Buttons.OK).ShowDialog();
									// Leaves the foreach, so later components are not checked.
									// Execution still reaches the folder deletion below.
									break;
								}
							}
						}
					}
					if (!foundFirmware)
					{
						// Reached only when no component reported new firmware.
						NoNewFirmwareFound();
					}
				}
				else
				{
					// The early return skips the folder deletion below.
					CommonMessageMethods.NotLicensed(mainMenuForm, this);
					return;
				}

				// Removes the downloaded firmware recursively after the loop, whether it finished
				// normally or stopped on an error.
				if (Directory.Exists(PathsZalriViaMachineControl.FirmwareUpdateFolder))
				{
					Directory.Delete(PathsZalriViaMachineControl.FirmwareUpdateFolder, true);
				}
			}
			else
			{
				// Without internet, this form is hidden (not disposed) while the general error
				// form is shown.
				GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
				generalErrorForm.Visible = true;
				generalErrorForm.Activate();
				this.Visible = false;
			}
		}

		/// <summary>
		/// Shows the localized "no new firmware" message in an OK-only box and waits until it is
		/// closed.
		/// </summary>
		private void NoNewFirmwareFound()
		{
			MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.GPS_NoNewFirmware, MessageBoxDP.Buttons.OK);
			messageBoxDP.ShowDialog();
		}

		/// <summary>
		/// Fills the list for the current brand. For ZalriVia_GNSS the rows are, in order:
		/// localisation, correction setup, elevation mask, APN, NMEA frequency, DOP, network
		/// selection, auto dial, system type and antenna, plus SIM only when the rover has two SIM
		/// options. DetailsButton_Pressed relies on this order.
		/// </summary>
		private void InitalizeOneGPSListBox()
		{
			// The ZalriVia_GNSS brand has its own fixed layout. All other brands share the second
			// branch, which builds its rows in three parts.
			GPSBrand gpsBrand = mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand;
			if (gpsBrand == GPSBrand.ZalriVia_GNSS)
			{
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_Localization);
				listBoxbjorn.AddItemSecondColum(" ");

				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Navigation_CorrectionSetup);
				string currentNavigationSetup = mainMenuForm.ex.ReadCurrentNavigationSetup();
				// The literal "ErrorEventTriggered" returned by ReadCurrentNavigationSetup, or an
				// empty list of stored setups, both show as an empty value.
				if (currentNavigationSetup == "ErrorEventTriggered" || (mainMenuForm.ex.GetAllNavigationSetupNames().Length < 1))
				{
					currentNavigationSetup = "";
				}
				listBoxbjorn.AddItemSecondColum(currentNavigationSetup);
		
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_ElevationMask);
				// For this brand the elevation mask is read from the rover itself. The other
				// branch shows iElevationMask from the stored struct instead.
				listBoxbjorn.AddItemSecondColum(mainMenuForm.GnssController.rover.GetGnssElevationMask().ToString());

				//Cellular Settings
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.Navigation_Settings);
				// APN and network selection show no value. They only lead to their own forms.
				listBoxbjorn.AddItemSecondColum("");
		
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_NMEA + " " + mainMenuForm.allTextStrings.GPS_Frequency);
				// Each known frequency is written as "N Hz". A frequency not listed here adds no
				// second-column text for this row.
				switch (mainMenuForm.gpsInformation.positionSystemStruct.frequency)
				{
					case Frequency.Twenty_Hertz:
						listBoxbjorn.AddItemSecondColum("20 Hz");
						break;
					case Frequency.Ten_Hertz:
						listBoxbjorn.AddItemSecondColum("10 Hz");
						break;
					case Frequency.Five_Hertz:
						listBoxbjorn.AddItemSecondColum("5 Hz");
						break;
					case Frequency.Two_Hertz:
						listBoxbjorn.AddItemSecondColum("2 Hz");
						break;
					case Frequency.One_Hertz:
						listBoxbjorn.AddItemSecondColum("1 Hz");
						break;
				}
		
				// The label comes from GetDopValue for the current NMEA type. The value is
				// fMaxAcceptable_HDOP passed through ReturnStringWithRightAmountOfDesimals with 3.
				listBoxbjorn.AddItem(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type, mainMenuForm));
				listBoxbjorn.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP.ToString(), 3));
		
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Cellular_NetworkSelection);
				listBoxbjorn.AddItemSecondColum("");
		
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_AutoDial);
				if (mainMenuForm.gpsInformation.positionSystemStruct.AutoDial)
				{
					listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
				}
				else
				{
					listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
				}

				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfPositionSystem);
				if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS)
				{
					listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_SingleGPS);
				}
				else
				{
					listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_DoubleGPS);
				}
		
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_Antenna);
				// The antenna display name is looked up from GnssAntenna only when
				// AntennaDatabaseName is non-empty. Otherwise the value stays empty.
				if (mainMenuForm.gpsInformation.positionSystemStruct.AntennaDatabaseName != string.Empty)
				{
					listBoxbjorn.AddItemSecondColum(mainMenuForm.GnssController.GetAntennaDisplayName(mainMenuForm.gpsInformation.positionSystemStruct.GnssAntenna));
				}
				else
				{
					listBoxbjorn.AddItemSecondColum(string.Empty); 
				}
		
				// The SIM row, when present, is always last at index 10, which
				// DetailsButton_Pressed maps to SelectSimcardToUseForm.
				if (UsefulBoolMethods.HasTwoSimcardOpportunities(mainMenuForm.GnssController.rover))
				{
					listBoxbjorn.AddItem(AllTextStrings_NotNeedingTranslation.SIM);
					listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.GnssController.rover.SimActive));
				}
			}
			else 
			{
				// Rows 0 to 2 are the same for every other brand. Brand rows start at index 3, and
				// an optional quality row follows them.
				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_Localization);
				listBoxbjorn.AddItemSecondColum(" ");

				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfNMAstring);
				listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetNMEAString(mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type));

				listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_ComPortSettings);   
				listBoxbjorn.AddItemSecondColum(" ");
		
				// Brand rows are as follows. Alrinor adds satellite system, correction type and
				// auto dial at 3 to 5. DataGrid adds height at 3. Septentrio adds none. Veltebex
				// adds correction setup, frequency and elevation mask at 3 to 5.
				switch (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand)
				{
					case GPSBrand.Alrinor:

						listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfSatelliteSystem);
						listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnSatSystemString(mainMenuForm.gpsInformation.positionSystemStruct.gps_Or_Glonass, mainMenuForm));

						listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfCorrection);
						listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnRefSignalString(mainMenuForm.gpsInformation.positionSystemStruct.cposOrBase, mainMenuForm));

						listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_AutoDial);
						// For Alrinor, auto dial is read through ex.Read_bAutoDialGPS, not from
						// the AutoDial field of the struct.
						if (mainMenuForm.ex.Read_bAutoDialGPS())
						{
							listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
						}
						else
						{
							listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
						}

						break;
					case GPSBrand.DataGrid:
						listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Digging_Height);
						// The height is formatted with the helper and 3, and the short length-unit
						// text is appended directly after it.
						listBoxbjorn.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.ex.ReadHeightDataGrid().ToString(), 3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
						break;
					case GPSBrand.Septentrio:
						break;
		
					case GPSBrand.ZalriVia_GNSS:
					case GPSBrand.Veltebex:
					case GPSBrand.Veltebex_v1:
						listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Navigation_CorrectionSetup);
						string currentNavigationSetup = mainMenuForm.ex.ReadCurrentNavigationSetup();
						if (currentNavigationSetup == "ErrorEventTriggered" || (mainMenuForm.ex.GetAllNavigationSetupNames().Length < 1))
						{
							currentNavigationSetup = "";
						}
						listBoxbjorn.AddItemSecondColum(currentNavigationSetup);

						listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_NMEA + " " + mainMenuForm.allTextStrings.GPS_Frequency);
						switch (mainMenuForm.gpsInformation.positionSystemStruct.frequency)
						{
							case Frequency.Twenty_Hertz:
								listBoxbjorn.AddItemSecondColum("20 Hz");
								break;
							case Frequency.Ten_Hertz:
								listBoxbjorn.AddItemSecondColum("10 Hz");
								break;
							case Frequency.Five_Hertz:
								listBoxbjorn.AddItemSecondColum("5 Hz");
								break;
							case Frequency.Two_Hertz:
								listBoxbjorn.AddItemSecondColum("2 Hz");
								break;
							case Frequency.One_Hertz:
								listBoxbjorn.AddItemSecondColum("1 Hz");
								break;
						}
						listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_ElevationMask);
						listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask.ToString());
						break;
					default:
						break;
				}
		
				// The quality row's index equals 3 plus the number of brand rows. Alrinor single
				// GPS with LLQ puts position quality at 6. DataGrid with GGA puts DOP at 4.
				// Veltebex double GPS with ORP puts heading quality at 6.
				switch (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem)
				{
					case TypeOfPositionSystem.Single_GPS:

						// For a single system, the combined sentence types add no row. LLQ, PJK
						// and ORP add position quality, and both GGA types add the DOP row.
						switch (mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type)
						{
							case NMEA_Type.PJK_and_HDT:
							case NMEA_Type.HRP_and_GGA:
							case NMEA_Type.HRP_and_LLQ:
							case NMEA_Type.NP_and_MP:
								break;
							case NMEA_Type.LLQ:
							case NMEA_Type.PJK:
							case NMEA_Type.ORP:
								listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
								listBoxbjorn.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality.ToString(), 3));
								break;
							case NMEA_Type.GGA_Local:
							case NMEA_Type.GGA:
								listBoxbjorn.AddItem(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type, mainMenuForm));
								listBoxbjorn.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP.ToString(), 3));
								break;
						}
		
						break;
					case TypeOfPositionSystem.Double_GPS:
						// For a double system, only ORP and HRP_and_GGA add a heading quality row.
						// Every other NMEA type adds nothing.
						switch (mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type)
						{
							case NMEA_Type.PJK_and_HDT:
							case NMEA_Type.NP_and_MP:
								break;
							case NMEA_Type.ORP:
							case NMEA_Type.HRP_and_GGA:
								listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_HeadingQuality);
								listBoxbjorn.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString(), 3));
								break;
							case NMEA_Type.LLQ:
							case NMEA_Type.PJK:
							case NMEA_Type.GGA_Local:
							case NMEA_Type.GGA:
							case NMEA_Type.HRP_and_LLQ:
							default:
								break;
						}

						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread queued from DetailsButton_Pressed. It stops the NTRIP
		/// client if it is not already stopped, pauses, disconnects RAS and then asks the rover for
		/// its UMTS networks.
		/// </summary>
		private void SetSettingsGPS(object obj)
		{
			if (mainMenuForm.GnssController.rover.NtripClientStatus != NtripClientStatus.Stopped)
			{
				mainMenuForm.GnssController.rover.NtripClientStop();
			}
			// A fixed two-second pause sits between stopping NTRIP and disconnecting RAS.
			Thread.Sleep(2000);
			mainMenuForm.GnssController.DisConnectRas();

			try
			{
				// On success this replaces the networks field read by ChooseCellNetForm.
				networks = mainMenuForm.GnssController.rover.GetUmtsNetworks();
			}
			catch (NotSupportedException)
			{
				//Mostly ok
			}
			// Also reached after NotSupportedException, in which case networks keeps its previous
			// value. This pairs with the StartWait call made in DetailsButton_Pressed.
			StopWait(true, string.Empty);
		}

		/// <summary>
		/// Disables this form, creates the form for the selected row, shows it, and then disposes
		/// this form. Row indexes follow the layout built by InitalizeOneGPSListBox for the same
		/// brand and settings.
		/// </summary>
		private void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;

			// Passes true to StoreChangesMadeToSystemThatShouldBeBackedup before any target form
			// is opened, whichever row is selected.
			mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

			// Nothing below changes this value, so the form is disposed through DisposeAndClose
			// once the next form is shown.
			bool returnTo = true;//if true this formis go away after close

			//ZalriViaGNSSController
			ZalriViaForm formToGoTo = new ZalriViaForm();

			// Set for every row, not only the localisation row.
			mainMenuForm.bLocalisationFormEnteredFromEnterGPS = true;

			GPSBrand gpsBrand = mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand;
			if (gpsBrand == GPSBrand.ZalriVia_GNSS)
			{
				// Index order for this brand is localisation 0, correction setup 1, elevation mask
				// 2, APN 3, frequency 4, DOP 5, network 6, auto dial 7, system type 8, antenna 9
				// and SIM 10.
				int selectedIndex = listBoxbjorn.SelectedIndex;
				switch (selectedIndex)
				{
					case 0:
						formToGoTo = new LocalisationForm(mainMenuForm);
						break;
					case 1:
						formToGoTo = new NavigationSetupForm(mainMenuForm, false, false, false);
						break;
					case 2:
						// Several target forms receive the current row index as a constructor
						// argument.
						formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.ElevationMaskForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex);
						break;
					case 3:
						formToGoTo = new ApnSettingsForm(mainMenuForm);
						break;
					case 4:
						formToGoTo = new NMEAFrequencyForm(mainMenuForm, listBoxbjorn.SelectedIndex);
						break;
					case 5:
						formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue, listBoxbjorn.SelectedIndex);
						break;
					case 6:
						// The network fetch is queued first, then StartWait is called with the
						// connecting text, and then ChooseCellNetForm is built with the current
						// networks field.
						ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));
						StartWait(mainMenuForm.allTextStrings.Cellular_Connecting);
						formToGoTo = new ChooseCellNetForm(mainMenuForm, listBoxbjorn.SelectedIndex, networks);
						break;
					case 7:
						formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm(mainMenuForm, AutoDialGPSForm.WindowComeFromLocal.enter);
						break;
					case 8:
						formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.TypeOfPositionSystemForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
						break;
					case 9:
						formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AntennaTypeForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
						break;
					case 10:
						formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SelectSimcardToUseForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
						break;
					default:
						break;
				}
			}
			else
			{
				// This mapping follows the second branch of InitalizeOneGPSListBox. Rows 0 to 2
				// are fixed, and from row 3 on the target depends on the brand.
				switch (listBoxbjorn.SelectedIndex)
				{
					case 0:
						formToGoTo = new LocalisationForm(mainMenuForm);
						break;
					case 1:
						formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.TypeOfNMEAForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
						break;
					case 2:
						formToGoTo = new SerialPortSettingsForm(mainMenuForm);
						break;
					case 3:
						// Row 3 is the first brand row. It is the satellite system for Alrinor,
						// height for DataGrid and correction setup for Veltebex.
						GPSBrand brand = mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand;
						switch (brand)
						{
							case GPSBrand.Alrinor:
								formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.GPSGlonassForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
								break;
							case GPSBrand.DataGrid:
								formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeightDataGrid, listBoxbjorn.SelectedIndex);
								break;
							case GPSBrand.Septentrio:
								formToGoTo = new EnterDeegreCalculalorForm(mainMenuForm, EnterDeegreCalculalorForm.TypeOfValue.HeadingQualityHrpGGA, listBoxbjorn.SelectedIndex);
								break;
							case GPSBrand.ZalriVia_GNSS:
							case GPSBrand.Veltebex:
							case GPSBrand.Veltebex_v1:
								formToGoTo = new NavigationSetupForm(mainMenuForm, false, false, false);
								break;

							default:
								break;
						}
						break;
					case 4:
						switch (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand)
						{
							case GPSBrand.DataGrid:
								// For DataGrid, row 4 is the quality row. The form type is chosen
								// like the list: not single gives heading quality, GGA or
								// GGA_Local gives DOP, and anything else gives position quality.
								if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem != TypeOfPositionSystem.Single_GPS)
									formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality, listBoxbjorn.SelectedIndex);
								else if (mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type == NMEA_Type.GGA || mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type == NMEA_Type.GGA_Local)
									formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue, listBoxbjorn.SelectedIndex);
								else
									formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.PositionQuality, listBoxbjorn.SelectedIndex);
								break;
							case GPSBrand.Alrinor:
								// For Alrinor, row 4 is the correction type row.
								formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.CPOSBaszenlaLorForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
								break;
							case GPSBrand.ZalriVia_GNSS:
							case GPSBrand.Veltebex:
							case GPSBrand.Veltebex_v1:
								formToGoTo = new NMEAFrequencyForm(mainMenuForm, listBoxbjorn.SelectedIndex);
								break;
							default:
								break;
						}
						break;
					case 5:
						switch (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand)
						{
							case GPSBrand.Alrinor:
								// For Alrinor, row 5 is the auto dial row.
								formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm(mainMenuForm, AutoDialGPSForm.WindowComeFromLocal.enter);
								break;
							case GPSBrand.Veltebex:
							case GPSBrand.Veltebex_v1:
							case GPSBrand.ZalriVia_GNSS:
								formToGoTo = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.ElevationMaskForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex);
								break;
							default:
								break;
						}
						break;
					// Row 6 is the quality row for Veltebex and Alrinor, since both add three
					// brand rows.
					case 6:
						switch (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand)
						{
							case GPSBrand.Veltebex:
							case GPSBrand.Veltebex_v1:
							case GPSBrand.ZalriVia_GNSS:
								// For Veltebex, double gives heading quality and single gives DOP,
								// matching the rows the list shows for ORP, HRP_and_GGA and GGA.
								if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
								{
									formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality, listBoxbjorn.SelectedIndex);
								}
								else
								{
									formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue, listBoxbjorn.SelectedIndex);
								}
								break;
							case GPSBrand.Alrinor:
								if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS)
								{
									formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.PositionQuality, listBoxbjorn.SelectedIndex);
								}
								else
								{
									formToGoTo = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality, listBoxbjorn.SelectedIndex);
								}
								break;
							default:
								break;
						}
						break;
				}
			}

			// If no case matched, formToGoTo is still the plain ZalriViaForm created at the start
			// of the method, and it is shown in the same way.
			try
			{
				formToGoTo.Visible = true;
				formToGoTo.Activate();
			}
			catch
			{

			}

			if (returnTo)
			{
				DisposeAndClose();
			}
			else
			{
				this.Enabled = true;
			}
		}
		
		#endregion

		#region Back button and Dispose and close and is save methods

		/// <summary>
		/// Opens the position systems list, then disposes this form.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			PositionSystemsForm positionSystemsForm = new PositionSystemsForm(mainMenuForm);
			positionSystemsForm.Visible = true;
			positionSystemsForm.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Detaches the button handlers first, then disposes the picture box, buttons and list, and
		/// finally closes the form. Each step is null-checked, so it still runs if
		/// AddControlsAndCreateObjects did not create a control.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if(BackButton != null)
			{
				BackButton.Pressed-=new EventHandler(BackButton_Pressed);
			}
			if (UpdateFirmwareButton != null)
			{
				UpdateFirmwareButton.Pressed-=new EventHandler(UpdateFirmwareButton_Pressed);
			}
			if (DetailsButton != null)
			{
				DetailsButton.Pressed-=new EventHandler(DetailsButton_Pressed);
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (UpdateFirmwareButton != null)
			{
				UpdateFirmwareButton.Dispose();
			}
			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}
			if (listBoxbjorn != null)
			{
				listBoxbjorn.Dispose();
			}
			

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Disposes the components container when called with disposing true, then defers to the
		/// base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Creates the components container that Dispose(bool) releases, and sets the form text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Text = "EnterPositionSystemForm";
		}

		private enum calcTypeToGoTo
		{
			meter,
			arcsecond,
			deegres
		}
	}
}
