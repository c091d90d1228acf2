/*
 * Shows the settings of the current positioning system as a two-column list of label and value
 * rows, and opens an editor form for the selected row. The constructor loads the current system's
 * struct into the shared mainMenuForm.gpsInformation. AddControlsAndCreateObjects then builds the
 * list from that struct, so the row order written by InitalizeOneGPSListBox is what
 * DetailsButton_Pressed maps each SelectedIndex back to. The ZalriVia_GNSS brand has its own fixed
 * row layout; other brands share three rows, then their brand rows, then a quality row picked by
 * system type and NMEA format. Leaving through the back or view button opens the next form and
 * then disposes this one. A firmware handler walks the rover's components and runs the upgrade
 * dialogs for each one that has newer firmware.
 */
using System;
using System.Text;
using System.Windows.Forms;

using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Calculators;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.GNSS;
using System.Threading;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Text;
using Microsoft.DirectX.Direct3D;
using System.IO;
using ZalriVia.GnssPositioning;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Utilities.Files;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Data.LocalStorage;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// Keeps no row data of its own beyond the controls: every row value is read from mainMenuForm,
    /// mostly from gpsInformation.positionSystemStruct, and several editors opened from here are
    /// passed that same struct.
    /// </summary>
    public class EnterPositionSystemForm : ZalriViaForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton DetailsButton;
        /// <summary>
        /// Row to select when the list is built; it is kept only if the list has more rows than
        /// this value, otherwise row 0 is selected. It is also handed to LocalizerForm when row 0
        /// is opened.
        /// </summary>
        private readonly int iSelectedIndex;
        /// <summary>
        /// Row positions in this list are the contract between InitalizeOneGPSListBox and
        /// DetailsButton_Pressed; inserting or removing a row in one means changing the index cases
        /// in the other.
        /// </summary>
        TwoColumnListBox listBoxbjorn;
        /// <summary>
        /// Cellular networks filled in by SetSettingsGPS on a thread-pool thread and handed to
        /// ChooseCellNetForm; it stays null until a call to GetCellularNetworks succeeds.
        /// </summary>
        private CellularNetworkCollection networks;
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        public EnterPositionSystemForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
        {
            // InitializeComponent creates the components container that Dispose(bool) releases.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndex = iSelectedIndexIncoming;
            // The struct must be loaded here, before AddControlsAndCreateObjects, because the
            // title, the set of rows and the row values are all read from positionSystemStruct. It
            // is read for the system returned by ReadCurrentPositioningSystem and stored on the
            // shared gpsInformation, replacing what was there.
            mainMenuForm.gpsInformation.positionSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm);

            // Builds the list and the buttons and restores the selection to iSelectedIndex where
            // that row exists.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Fills the list for the current brand. For ZalriVia_GNSS the rows are fixed as 0
        /// Localization, 1 correction setup, 2 elevation mask, 3 APN, 4 NMEA frequency, 5 DOP, 6
        /// network selection, 7 auto dial, 8 system type, 9 antenna, and row 10 (SIM) only on
        /// rovers with two SIM slots. Every AddItem is paired with one AddItemSecondColum so the
        /// two columns stay aligned.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            // Row values come from the stored struct, with two exceptions: the elevation mask is
            // asked of the rover through GetGnssElevationMask, and the SIM row reads
            // rover.SimActive.
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Localization);
                listBoxbjorn.AddItemSecondColum(" ");

                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Navigation_CorrectionSetup);
                string NavSetupName = mainMenuForm.ex.ReadCurrentNavigationSetup();
                // A read that returns the literal ErrorEventTriggered, or the absence of any
                // stored setup names, shows an empty value instead of a setup name, even when a
                // name was read.
                if ((NavSetupName == "ErrorEventTriggered") || (mainMenuForm.ex.GetAllNavigationSetupNames().Length < 1))
                {
                    NavSetupName = "";
                }
                listBoxbjorn.AddItemSecondColum(NavSetupName);

                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_ElevationMask);
                // In this layout the elevation mask comes live from the rover, not from
                // iElevationMask in the struct as in the Veltebex branch below.
                listBoxbjorn.AddItemSecondColum(mainMenuForm.GnssController.rover.GetGnssElevationMask().ToString());

                // The APN row has an empty value column; it only leads to ApnSettingsForm at index
                // 3.
                listBoxbjorn.AddItem(AllTextStrings_NotNeedingTranslation.Cellular_APN + " " + mainMenuForm.allTextStrings.Navigation_Settings);
                listBoxbjorn.AddItemSecondColum("");

                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_NMEA + " " + mainMenuForm.allTextStrings.GPS_Frequency);
                // Maps the stored frequency enum to its label, for example Frequency.Five_Hertz
                // shows as 5 Hz.
                switch (mainMenuForm.gpsInformation.positionSystemStruct.frequency)
                {
                    case Frequency.Twenty_Hertz:
                        listBoxbjorn.AddItemSecondColum("20 Hz"); break;
                    case Frequency.Ten_Hertz:
                        listBoxbjorn.AddItemSecondColum("10 Hz"); break;
                    case Frequency.Five_Hertz:
                        listBoxbjorn.AddItemSecondColum("5 Hz"); break;
                    case Frequency.Two_Hertz:
                        listBoxbjorn.AddItemSecondColum("2 Hz"); break;
                    case Frequency.One_Hertz:
                        listBoxbjorn.AddItemSecondColum("1 Hz"); break;
                    default:
                        break;
                }

                // The label is chosen by GetDopValue from the NMEA format, and the value is the
                // stored fMaxAcceptable_HDOP passed through ReturnStringWithRightAmountOfDesimals
                // with 3.
                listBoxbjorn.AddItem(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat, mainMenuForm));
                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP.ToString().ReturnStringWithRightAmountOfDesimals(3));

                // The network selection row also has an empty value; the network list is fetched
                // only when row 6 is opened.
                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Cellular_NetworkSelection);
                listBoxbjorn.AddItemSecondColum("");

                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_AutoDial);
                // ZalriVia_GNSS reads auto dial from positionSystemStruct.AutoDial, unlike the
                // Alrinor row further down.
                if (mainMenuForm.gpsInformation.positionSystemStruct.AutoDial)
                    listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                else
                    listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);

                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfPositionSystem);
                // Any type other than Single_GPS shows the double GPS text.
                if (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS)
                    listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_SingleGPS);
                else
                    listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_DoubleGPS);

                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_Antenna);
                // The antenna display name is looked up only when AntennaDatabaseName is
                // non-empty, and the lookup itself is done with GnssAntenna, not with the database
                // name.
                if (mainMenuForm.gpsInformation.positionSystemStruct.AntennaDatabaseName != string.Empty)
                    listBoxbjorn.AddItemSecondColum(mainMenuForm.GnssController.GetAntennaDisplayName(mainMenuForm.gpsInformation.positionSystemStruct.GnssAntenna));
                else
                    listBoxbjorn.AddItemSecondColum(string.Empty);

                // Row 10 is added only for rovers that HasTwoSimcardOpportunities accepts, so on
                // other rovers the list ends at row 9 and a saved index of 10 falls back to row 0
                // in AddControlsAndCreateObjects.
                if (UsefulBoolMethods.HasTwoSimcardOpportunities(mainMenuForm.GnssController.rover))
                {
                    listBoxbjorn.AddItem(AllTextStrings_NotNeedingTranslation.SIM);
                    listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.GnssController.rover.SimActive));
                }
            }
            else
            {
                // Rows 0 to 2 are the same for every non-ZalriVia_GNSS brand; the localisation and
                // COM port rows show a single space as their value.
                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Localization);
                listBoxbjorn.AddItemSecondColum(" ");

                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfNMAstring);
                listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetNMEAString(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat));
                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_ComPortSettings);
                listBoxbjorn.AddItemSecondColum(" ");

                // Alrinor adds rows 3 to 5 (satellite system, correction, auto dial). DataGrid adds
                // only row 3 (height). The Veltebex family adds rows 3 to 5 (correction setup,
                // frequency, elevation mask).
                switch (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand)
                {
                    case GNSSBrand.Alrinor:
                        listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfSatelliteSystem);
                        // Satellite system and correction texts come from ReturnSatSystemString
                        // and ReturnRefSignalString, using gps_Or_Glonass and
                        // CorrectionSignalSource from the struct.
                        listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnSatSystemString(mainMenuForm.gpsInformation.positionSystemStruct.gps_Or_Glonass, mainMenuForm));


                        listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_TypeOfCorrection);
                        listBoxbjorn.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnRefSignalString(mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource, mainMenuForm));

                        listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_AutoDial);
                        // Alrinor reads auto dial from the stored flag via Read_bAutoDialGPS, not
                        // from positionSystemStruct.AutoDial.
                        if (mainMenuForm.ex.Read_bAutoDialGPS())
                            listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                        else
                            listBoxbjorn.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);

                        break;

                    case GNSSBrand.DataGrid:
                        listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Digging_Height);
                        // Height is read through ReadHeightDataGrid rather than from the struct,
                        // and the length unit text is appended straight after the formatted number
                        // with no space.
                        listBoxbjorn.AddItemSecondColum(mainMenuForm.ex.ReadHeightDataGrid().ToString().ReturnStringWithRightAmountOfDesimals(3) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                        break;

                    case GNSSBrand.Veltebex:
                    case GNSSBrand.Veltebex_v1:
                    case GNSSBrand.ZalriVia_GNSS:
                        listBoxbjorn.AddItem(mainMenuForm.allTextStrings.Navigation_CorrectionSetup);
                        // Same empty-value rule as the ZalriVia_GNSS correction setup row above.
                        string NavSetupName = mainMenuForm.ex.ReadCurrentNavigationSetup();
                        if ((NavSetupName == "ErrorEventTriggered") || (mainMenuForm.ex.GetAllNavigationSetupNames().Length < 1))
                        {
                            NavSetupName = "";
                        }
                        listBoxbjorn.AddItemSecondColum(NavSetupName);

                        listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_NMEA + " " + mainMenuForm.allTextStrings.GPS_Frequency);
                        switch (mainMenuForm.gpsInformation.positionSystemStruct.frequency)
                        {
                            case Frequency.Twenty_Hertz:
                                listBoxbjorn.AddItemSecondColum("20 Hz"); break;
                            case Frequency.Ten_Hertz:
                                listBoxbjorn.AddItemSecondColum("10 Hz"); break;
                            case Frequency.Five_Hertz:
                                listBoxbjorn.AddItemSecondColum("5 Hz"); break;
                            case Frequency.Two_Hertz:
                                listBoxbjorn.AddItemSecondColum("2 Hz"); break;
                            case Frequency.One_Hertz:
                                listBoxbjorn.AddItemSecondColum("1 Hz"); break;
                            default:
                                break;
                        }

                        listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_ElevationMask);
                        // Here the elevation mask is the stored iElevationMask, not the value read
                        // from the rover.
                        listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask.ToString());
                        break;
                }

                // Adds at most one quality row after the brand rows, so it sits at index 4 for
                // DataGrid, 6 for Alrinor and the Veltebex family, and 3 for brands that add no
                // brand rows. Example: Alrinor, Single_GPS and LLQ give seven rows, with position
                // quality at index 6.
                switch (mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:
                        // For Single_GPS, LLQ, PJK and ORP add the position quality limit, and GGA
                        // and GGA_Local add the HDOP limit under a format-dependent DOP label.
                        // PJK_and_HDT, HRP_and_GGA, HRP_and_LLQ and NP_and_MP add no row.
                        switch (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat)
                        {
                            case NMEAFormat.PJK_and_HDT:
                                break;
                            case NMEAFormat.HRP_and_GGA:
                                break;
                            case NMEAFormat.HRP_and_LLQ:
                                break;
                            case NMEAFormat.LLQ:
                                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
                                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality.ToString().ReturnStringWithRightAmountOfDesimals(3));
                                break;
                            case NMEAFormat.PJK:
                                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
                                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality.ToString().ReturnStringWithRightAmountOfDesimals(3));
                                break;
                            case NMEAFormat.GGA_Local:
                                listBoxbjorn.AddItem(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat, mainMenuForm));
                                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP.ToString().ReturnStringWithRightAmountOfDesimals(3));
                                break;
                            case NMEAFormat.GGA:
                                listBoxbjorn.AddItem(UsefulStringMethods.GetDopValue(mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat, mainMenuForm));
                                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP.ToString().ReturnStringWithRightAmountOfDesimals(3));
                                break;
                            case NMEAFormat.NP_and_MP:
                                break;
                            case NMEAFormat.ORP:
                                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
                                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_PositionQuality.ToString().ReturnStringWithRightAmountOfDesimals(3));
                                break;
                        }
                        break;

                    case TypeOfPositionSystem.Double_GPS:
                        // Double_GPS adds the heading quality limit only for ORP and HRP_and_GGA;
                        // any other format adds no row.
                        switch (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat)
                        {
                            case NMEAFormat.ORP:
                                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_HeadingQuality);
                                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString().ReturnStringWithRightAmountOfDesimals(3));
                                break;

                            case NMEAFormat.HRP_and_GGA:
                                listBoxbjorn.AddItem(mainMenuForm.allTextStrings.GPS_HeadingQuality);
                                listBoxbjorn.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HeadingQualSec.ToString().ReturnStringWithRightAmountOfDesimals(3));
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Matches the WaitCallback signature so it can be queued on the thread pool, and obj is
        /// not used. It stores the rover's cellular networks in networks and then calls
        /// StopWait(true, ""). Only NotSupportedException is caught; it leaves networks as it was
        /// and still reaches StopWait.
        /// </summary>
        private void SetSettingsGPS(object obj)
        {
            try
            {
                this.networks = this.mainMenuForm.GnssController.rover.GetCellularNetworks();
            }
            catch (NotSupportedException)
            {
            }
            this.StopWait(true, "");
        }

        /// <summary>
        /// Maps the selected row index to an editor form using the same brand split as
        /// InitalizeOneGPSListBox, so every case here must stay in step with that method's row
        /// order.
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabled first so that a second press cannot start another backup or editor while
            // this one runs.
            this.Enabled = false;

            // Create AUTO backup.
            BackupManager.CreateBackup("Auto");

            // Together with the Auto backup just above, this runs on every press, before the
            // editor for the row is created.
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            bool bCloseFormAfterClicked = true;

            // An index with no matching case leaves this plain ZalriViaForm, which is still shown
            // below.
            ZalriViaForm openTheseWindow = new ZalriViaForm();
            // Set for every row, not only the localisation row at index 0, and before any editor
            // is constructed.
            mainMenuForm.bLocalisationFormEnteredFromEnterGPS = true;
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                // Index 10 exists only when the SIM row was added; an index with no case keeps the
                // plain form created above.
                switch (listBoxbjorn.SelectedIndex)
                {
                    case 0:
                        openTheseWindow = new ZalriVia.Forms.Settings.Hardware.GPS.LocalizerForm(this.mainMenuForm, this.iSelectedIndex, "enterpositionsystem");
                        break;
                    case 1:
                        openTheseWindow = new NavigationSetupForm(this.mainMenuForm, false, false, false);
                        break;
                    case 2:
                        openTheseWindow = new NewPositionSystem.ElevationMaskForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex);
                        break;
                    case 3:
                        openTheseWindow = new ZalriVia.MainMenu.Settings.Hardware.GPS.ApnSettingsForm(this.mainMenuForm, 0);
                        break;
                    case 4:
                        openTheseWindow = new NewPositionSystem.NMEAFrequencyForm(this.mainMenuForm, listBoxbjorn.SelectedIndex);
                        break;
                    case 5:
                        openTheseWindow = new EnterMeterPlussMinusCalculalorForm(this.mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue, listBoxbjorn.SelectedIndex);
                        break;
                    case 6:
                        // SetSettingsGPS is queued before StartWait shows the connecting text; it
                        // fills networks and ends the wait through StopWait. ChooseCellNetForm is
                        // then given the networks field.
                        System.Threading.ThreadPool.QueueUserWorkItem(SetSettingsGPS);
                        this.StartWait(this.mainMenuForm.allTextStrings.Cellular_Connecting);
                        openTheseWindow = new NewPositionSystem.ChooseCellNetForm(this.mainMenuForm, listBoxbjorn.SelectedIndex, this.networks);
                        break;
                    case 7:
                        openTheseWindow = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm(this.mainMenuForm, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm.WindowComeFromLocal.enter);
                        break;
                    case 8:
                        openTheseWindow = new NewPositionSystem.TypeOfPositionSystemForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                        break;
                    case 9:
                        openTheseWindow = new NewPositionSystem.AntennaTypeForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                        break;
                    case 10:
                        openTheseWindow = new NewPositionSystem.SelectSimcardToUseForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                        break;
                }
            }
            else
            {
                // Non-ZalriVia_GNSS indices. Rows 0 to 2 are shared, and from row 3 the editor
                // depends on the brand, matching the rows added in InitalizeOneGPSListBox.
                switch (listBoxbjorn.SelectedIndex)
                {
                    case 0:
                        openTheseWindow = new ZalriVia.Forms.Settings.Hardware.GPS.LocalizerForm(mainMenuForm, iSelectedIndex, "enterpositionsystem");
                        break;
                    case 1:
                        openTheseWindow = new NewPositionSystem.TypeOfNMEAForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                        break;
                    case 2:
                        openTheseWindow = new SerialPortSettingsForm(mainMenuForm, 0);
                        break;
                    case 3:

                        // Row 3 is the first brand row: Alrinor's satellite system, DataGrid's
                        // height or the Veltebex family's correction setup. Septentrio adds no
                        // brand rows, so its row 3 is the quality row and opens the HrpGGA heading
                        // quality editor.
                        switch (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand)
                        {
                            case GNSSBrand.Alrinor:
                                openTheseWindow = new NewPositionSystem.GPSGlonassForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                                break;

                            case GNSSBrand.DataGrid:
                                openTheseWindow = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeightDataGrid, listBoxbjorn.SelectedIndex);
                                break;

                            case GNSSBrand.Veltebex:
                            case GNSSBrand.Veltebex_v1:
                            case GNSSBrand.ZalriVia_GNSS:
                                openTheseWindow = new NavigationSetupForm(this.mainMenuForm, false, false, false);
                                break;

                            case GNSSBrand.Septentrio:
                                openTheseWindow = new EnterDeegreCalculalorForm(mainMenuForm, EnterDeegreCalculalorForm.TypeOfValue.HeadingQualityHrpGGA, listBoxbjorn.SelectedIndex);
                                break;
                        }


                        break;


                    case 4:
                        // For DataGrid row 4 is the quality row, and the editor type follows the
                        // same system type and format rules that chose that row's label. For
                        // Alrinor it is the correction row, and for the Veltebex family the
                        // frequency row.
                        switch (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand)
                        {
                            case GNSSBrand.DataGrid:
                                // Any system type other than Single_GPS edits heading quality;
                                // Single_GPS with GGA or GGA_Local edits the DOP limit, and every
                                // other Single_GPS format edits position quality.
                                if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem != TypeOfPositionSystem.Single_GPS)
                                    openTheseWindow = new EnterMeterPlussMinusCalculalorForm(this.mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality, listBoxbjorn.SelectedIndex);
                                else if (this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.GGA || this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.GGA_Local)
                                    openTheseWindow = new EnterMeterPlussMinusCalculalorForm(this.mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue, listBoxbjorn.SelectedIndex);
                                else
                                    openTheseWindow = new EnterMeterPlussMinusCalculalorForm(this.mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.PositionQuality, listBoxbjorn.SelectedIndex);
                                break;

                            case GNSSBrand.Alrinor:
                                openTheseWindow = new NewPositionSystem.CPOSBaszenlaLorForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                                break;
                            case GNSSBrand.Veltebex:
                            case GNSSBrand.Veltebex_v1:
                            case GNSSBrand.ZalriVia_GNSS:
                                openTheseWindow = new NewPositionSystem.NMEAFrequencyForm(this.mainMenuForm, listBoxbjorn.SelectedIndex);
                                break;
                        }

                        break;
                    case 5:
                        // Row 5 is Alrinor's auto dial row or the Veltebex family's elevation mask
                        // row; DataGrid has no case for row 5.
                        switch (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand)
                        {
                            case GNSSBrand.Alrinor:
                                openTheseWindow = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm(this.mainMenuForm, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.AutoDialGPSForm.WindowComeFromLocal.enter);
                                break;
                            case GNSSBrand.Veltebex:
                            case GNSSBrand.Veltebex_v1:
                            case GNSSBrand.ZalriVia_GNSS:
                                openTheseWindow = new NewPositionSystem.ElevationMaskForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, listBoxbjorn.SelectedIndex);
                                break;
                        }
                        break;


                    // Row 6 exists for Alrinor and the Veltebex family only when a quality row was
                    // added for the current system type and format.
                    case 6:
                        switch (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand)
                        {
                            case GNSSBrand.Veltebex:
                            case GNSSBrand.Veltebex_v1:
                            case GNSSBrand.ZalriVia_GNSS:
                                // For the Veltebex family, Double_GPS edits heading quality and
                                // any other type edits the DOP value.
                                if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                                    openTheseWindow = new EnterMeterPlussMinusCalculalorForm(this.mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality, listBoxbjorn.SelectedIndex);
                                else
                                    openTheseWindow = new EnterMeterPlussMinusCalculalorForm(mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.DopValue, listBoxbjorn.SelectedIndex);

                                break;
                            case GNSSBrand.Alrinor:
                                // For Alrinor, Single_GPS edits position quality and any other type
                                // edits heading quality, matching the row label.
                                if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS)
                                    openTheseWindow = new EnterMeterPlussMinusCalculalorForm(this.mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.PositionQuality, listBoxbjorn.SelectedIndex);
                                else
                                    openTheseWindow = new EnterMeterPlussMinusCalculalorForm(this.mainMenuForm, EnterMeterPlussMinusCalculalorForm.TypeOfValue.HeadingQuality, listBoxbjorn.SelectedIndex);
                                break;
                        }

                        break;
                }
            }

            // Any exception while showing the editor is ignored, and the method still goes on to
            // close this form below.
            try
            {
                openTheseWindow.Visible = true;
                openTheseWindow.Activate();
            }
            catch
            { }


            // bCloseFormAfterClicked is set to true at the start of this method, so once the
            // editor has been shown this form disposes itself.
            if (bCloseFormAfterClicked)
                DisposeAndClose();
            else
                this.Enabled = true;
        }

        #region BackButton_Pressed

        /// <summary>
        /// Enabled is cleared first to block a second press. PositionSystemsForm is made visible
        /// before this form is disposed, so a window is already showing when this one closes.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            PositionSystemsForm positionSystemForm = new PositionSystemsForm(mainMenuForm);
            positionSystemForm.Visible = true;
            positionSystemForm.Activate();

            DisposeAndClose();
        }

        #endregion BackButton_Pressed

        #region overrides ZalriViaForm

        /// <summary>
        /// Detaches both Pressed handlers before disposing the buttons, then disposes the controls
        /// this form created and finishes with CloseAndDispose. Each control is null-checked
        /// because they are only created in AddControlsAndCreateObjects.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { this.BackButton.Dispose(); }
            if (DetailsButton != null) { this.DetailsButton.Dispose(); }
            if (listBoxbjorn != null) { this.listBoxbjorn.Dispose(); }

            this.CloseAndDispose();
        }

        /// <summary>
        /// Builds the window in a fixed order: standard window settings and the tracking header
        /// first, then the titled list is created and filled, the saved row is selected, and the
        /// back and view buttons are created and wired last.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Title is the system name followed by the brand in parentheses, for example
            // "Rig1(Alrinor)".
            string positionSystemName = mainMenuForm.gpsInformation.positionSystemStruct.Name + "(" + mainMenuForm.gmc.getStringsMethods.GetGPSBrandString(mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand) + ")";

            listBoxbjorn = new TwoColumnListBox(this, positionSystemName, "", mainMenuForm);

            InitalizeOneGPSListBox();

            // Selection has to follow InitalizeOneGPSListBox because NumberOfItems counts the rows
            // it added. Example: returning with index 6 to an Alrinor list of six rows (Double_GPS
            // with LLQ, so no quality row) gives NumberOfItems 6, which is not greater than 6, so
            // row 0 is selected.
            if (listBoxbjorn.NumberOfItems > iSelectedIndex)
                listBoxbjorn.SelectedIndex = iSelectedIndex;
            else
                listBoxbjorn.SelectedIndex = 0;
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Handlers attached here are removed again in DisposeAndClose before the buttons are
            // disposed.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }
        #endregion overrides ZalriViaForm

        /// <summary>
        /// Checks each rover component for newer firmware and asks about each one in turn whether
        /// to upgrade it. An internet connection and a firmware update licence are both required;
        /// otherwise the no-connection error form or the not-licensed message is shown instead.
        /// </summary>
        private void UpdateFirmwareButton_Pressed(object sender, EventArgs e)
        {
            if (GNSSController.IsInternetConnected())
            {
                if (UsefulBoolMethods.FirmwareUpdateLicensed(mainMenuForm))
                {
                    bool newFirmwareExist = false;
                    // Components is iterated by key; the key is passed to FirmwareUpgradeForm, and
                    // its value is the entry carrying ComponentId and CurrentFirmwareVersion.
                    foreach (GnssRoverComponent component in mainMenuForm.GnssController.rover.Components.Keys)
                    {
                        Firmware firmware = new Firmware();
                        // DoesNewAndvalidFirmwareExist fills firmware through its out parameter,
                        // replacing the Firmware created just above.
                        if (FirmwareUpgrades.DoesNewAndvalidFirmwareExist(mainMenuForm.GnssController.rover.Components[component], out firmware))
                        {
                            newFirmwareExist = true;
                            // The prompt has three lines: the new version, the current version,
                            // then the estimated time and the continue question.
                            StringBuilder sb = new StringBuilder();

                            sb.Append(mainMenuForm.allTextStrings.ProgramSettings_NewVersion);
                            sb.Append(@" ");
                            sb.Append(firmware.VersionNumber);
                            sb.Append("\n");

                            sb.Append(mainMenuForm.allTextStrings.ProgramSettings_CurrentVersion);
                            sb.Append(@" ");
                            sb.Append(mainMenuForm.GnssController.rover.Components[component].CurrentFirmwareVersion);
                            sb.Append("\n");

                            sb.Append(mainMenuForm.allTextStrings.GPS_FirmwareUpgradeWillTakeAbout);

                            // Estimated minutes are 5 for either Septentrio component, 15 for
                            // ZalriViaGnss2ST and 20 for any other component; a ZalriViaGnss2ST
                            // component therefore reads as the 15 minute estimate.
                            switch (mainMenuForm.GnssController.rover.Components[component].ComponentId)
                            {
                                case GnssRoverComponentId.SeptentrioAsteRX2EH:
                                    sb.Append(" 5 ");
                                    break;
                                case GnssRoverComponentId.SeptentrioAsteRX4:
                                    sb.Append(" 5 ");
                                    break;
                                default:
                                    if (mainMenuForm.GnssController.rover.Components[component].ComponentId == GnssRoverComponentId.ZalriViaGnss2ST)
                                    {
                                        sb.Append(" 15 ");
                                    }
                                    else
                                    {
                                        sb.Append(" 20 ");
                                    }
                                    break;
                            }
                            sb.Append(mainMenuForm.allTextStrings.ProgramSettings_Minutes.ToLower());
                            sb.Append(". ");

                            sb.Append(mainMenuForm.allTextStrings.GPS_Continue);
                            sb.Append("?");

                            MessageBoxDP msgBox = new MessageBoxDP(mainMenuForm, sb.ToString(), MessageBoxDP.Buttons.YesAndNo);
                            // Answering No skips this component and moves on to the next one.
                            if (msgBox.ShowDialog() == DialogResult.Yes)
                            {
                                // The update form runs first as a modal dialog; its FilesMetaData
                                // result is what FirmwareUpgradeForm receives for this component.
                                UpdatingApplicationForm updateform = new UpdatingApplicationForm(mainMenuForm, firmware, new ClickOnceSoftwareUpdate());
                                updateform.ShowDialog();

                                FileMetaData[] firmwareMetaData = updateform.FilesMetaData;
                                FirmwareUpgradeForm firmwareUpgradeForm = new FirmwareUpgradeForm(mainMenuForm, firmwareMetaData, component);
                                try
                                {
                                    // This form is hidden while the upgrade dialog runs and shown
                                    // again afterwards. If an exception is thrown, the form is
                                    // shown again, the error is reported and no further
                                    // components are processed.
                                    Visible = false;
                                    firmwareUpgradeForm.ShowDialog();
                                    updateform.DisposeAndClose();
                                    firmwareUpgradeForm.DisposeAndClose();
                                    Visible = true;
                                }
                                catch (Exception ex)
                                {
                                    Visible = true;
                                    new MessageBoxDP(mainMenuForm, ex.Message, MessageBoxDP.Buttons.OK).ShowDialog();
                                    // The firmware folder cleanup after the loop still runs after
                                    // this break.
                                    break;
                                }
                            }
                        }
                    }

                    // newFirmwareExist is set as soon as any component has an upgrade, even if the
                    // user declines it, so this message appears only when no component had one.
                    if (!newFirmwareExist)
                    {
                        NoNewFirmwareFound();
                    }


                    // The firmware folder is deleted recursively after the loop whether or not an
                    // upgrade was run.
                    if (Directory.Exists(FilePaths.FirmwareUpdateFolder))
                    {
                        Directory.Delete(FilePaths.FirmwareUpdateFolder, true);
                    }
                }
                else
                {
                    CommonMessageMethods.NotLicensed(mainMenuForm, this);
                }
            }
            else
            {
                // Without internet the error form is given this form, and this form is hidden
                // rather than closed.
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate();
                Visible = false;
            }
        }

        /// <summary>
        /// Shows the no-new-firmware text in a modal box with only an OK button.
        /// </summary>
        private void NoNewFirmwareFound()
        {
            MessageBoxDP messageBox = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.GPS_NoNewFirmware, MessageBoxDP.Buttons.OK);
            messageBox.ShowDialog();
        }

        /// <summary>
        /// Releases the container created in InitializeComponent before the base class disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the components container and sets the window text; the visible controls are
        /// built in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Text = "EnterPositionSystemForm";
        }

        private enum calcTypeToGoTo
        {
            meter = 0,
            arcsecond = 1,
            deegres = 2,
        }
    }
}
