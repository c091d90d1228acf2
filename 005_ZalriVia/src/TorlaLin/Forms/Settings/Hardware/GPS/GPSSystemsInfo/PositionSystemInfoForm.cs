/*
 * Shows a live two-column table of the active positioning system's receiver data and lets the user
 * open related screens. AddControlsAndCreateObjects builds the buttons and one labelled row per
 * value, then starts a 40 ms timer. The position system type (single or double) and the NMEA
 * format in mainMenuForm.gpsInformation decide which rows are built. windowsFormsTimer_Tick
 * rewrites the second column by row index from the same gpsInformation fields, so the row order
 * built at start and the indexes written on every tick must stay in step. Each navigation handler
 * opens the next form and then calls DisposeAndClose, which stops the timer, waits out any update
 * in progress through the bFinishedDrawing and bStopDrawing flags, detaches the handlers and
 * disposes the controls.
 */
using ZalriVia.MainMenu.Settings.Hardware.GPS;
namespace TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo
{
    using TorlaLin.Forms.MainMenu;

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using ZalriVia.Enums;
    using ZalriVia.Business.Kinematics;
    using ZalriVia.Geodesy;
    using ZalriVia.Presentation.Components;
    using ZalriVia.Business.Entities;
    using TorlaLin.Enums;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;

    /// <summary>
    /// Provides a form for showing all the Positioning system info.
    /// </summary>
    /// <remarks>
    /// This form is called by PositionSystemsForm, if the user press the info button for a position system.
    /// </remarks>
    public class PositionSystemInfoForm : ZalriViaForm
    {
        /// <summary>
        /// Returns to PositionSystemsForm. It is created by GetRegularBackButton, not by the
        /// picture-button helper used for the other four buttons.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton BackButton;
        /// <summary>
        /// Opens ShowNMEAForm and stays visible for every brand and receiver.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton NMEAButton;
        /// <summary>
        /// Opens the hardware information form. It is hidden when the brand in positionSystemStruct
        /// is not ZalriVia_GNSS.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton ZalriViaGPSInfoButton;
        /// <summary>
        /// Opens a correction-data view chosen by the base correction signal. It is hidden under
        /// the same brand rule as ZalriViaGPSInfoButton.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton BasecorrectionInfoButton;
        /// <summary>
        /// Opens LogSBFForm after a yes/no question. It is visible only when both UsefulBoolMethods
        /// checks in AddControlsAndCreateObjects pass.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton logSBFButton;

        /// <summary>
        /// Holds one row per displayed value. The row index is the key windowsFormsTimer_Tick uses
        /// to write values, so rows must be added in the same order the tick writes them.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox listBox;
        /// <summary>
        /// Drives the periodic refresh. Rather than toggling the timer, the tick removes and
        /// re-adds its handler around every update, and DisposeAndClose both detaches and disables
        /// it.
        /// </summary>
        private Timer windowsFormsTimer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A boolean.
        /// Is true if the timer has stopped drawing the active datapanel
        /// Otherwize false.
        /// </summary>
        private bool bFinishedDrawing = true;

        /// <summary>
        /// A float.
        /// Difference between the two headings from the GPS systems. One heading from the boom, one heading from the front.
        /// </summary>
        private float fDeltaHeading;

        /// <summary>
        /// A boolean.
        /// Is true if the timer shall stop drawing. The drawing it self has to be altered.
        /// Otherwize false.
        /// </summary>
        private bool bStopDrawing;

        /// <summary>
        /// A string.
        /// The capital greek letter "delta".
        /// </summary>
        private string sGreekCapitalDelta = Convert.ToChar(916).ToString();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main form with all the global variables.</param>
        public PositionSystemInfoForm(MainMenuForm mainMenuFormIncoming)
        {
            // Builds the designer layout first, so the base form is set up before
            // AddControlsAndCreateObjects adds controls to it.
            InitializeComponent();

            // Must be assigned before AddControlsAndCreateObjects runs, because that method reads
            // gmc, allTextStrings and gpsInformation through this reference.
            mainMenuForm = mainMenuFormIncoming;

            // Clears the shared bInGPSInfo flag on the main form. BackButton_Pressed clears it
            // again when leaving.
            mainMenuForm.bInGPSInfo = false;

            // Creates the buttons, the rows and the refresh timer. The timer is enabled inside
            // this call, so ticks can begin once the constructor has returned and the message loop
            // runs.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// This method adds controls and creates objects to this form.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            //Sets standard values to the form
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Draw form tracking
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            //Creates and adds a back button to the form
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            //Handles the backbutton's click event
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // NMEA-information button
            NMEAButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ImageFileRetriever.information1_128x128(), mainMenuForm.allTextStrings.GPS_NMEA);
            // Each button's handler is attached right after the button is created. DisposeAndClose
            // detaches all five of these handlers before disposing the buttons.
            NMEAButton.Pressed += new EventHandler(NMEAButton_Pressed);

            // Log/SBF-information button
            this.logSBFButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1), ImageFileRetriever.Log(), mainMenuForm.allTextStrings.String_Support);
            // The slot arguments (4, 1) differ from those of the NMEA (1, 1), hardware (2, 1) and
            // correction (3, 1) buttons, which gives each of the four picture buttons its own slot
            // from the same helper.
            this.logSBFButton.Pressed += new EventHandler(this.logSBFButton_Pressed);
            // Hide button if not ZalriViaGNSS brand and not a Septentrio  receiver
            this.logSBFButton.Visible = false;
            // Both checks must pass: the main form must be a ZalriVia GNSS setup, and the rover
            // from GnssController must pass IsSeptentrio. Otherwise the button stays hidden,
            // though its handler remains attached.
            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm) && UsefulBoolMethods.IsSeptentrio(mainMenuForm.GnssController.rover))
            {
                this.logSBFButton.Visible = true;
            }

            // ZalriVia-information button
            ZalriViaGPSInfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), ImageFileRetriever.modem_earth(), mainMenuForm.allTextStrings.Navigation_Hardware);
            // Uses slot 2. Whether this button stays visible is decided below, after the
            // correction button has been created.
            ZalriViaGPSInfoButton.Pressed += new EventHandler(ZalriViaGPSInfoButton_Pressed);

            // Basecorrection-information button
            BasecorrectionInfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.radio(), mainMenuForm.allTextStrings.GPS_CorrectionData);
            // Once this handler is attached, the brand test below may hide this button and
            // ZalriViaGPSInfoButton together.
            BasecorrectionInfoButton.Pressed += new EventHandler(BasecorrectionInfoButton_Pressed);

            // The hardware and correction-data buttons are hidden for any brand other than
            // ZalriVia_GNSS. Their handlers stay attached but cannot be pressed while hidden.
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
            {
                ZalriViaGPSInfoButton.Visible = false;
                BasecorrectionInfoButton.Visible = false;
            }

            // Creates a new Twocolum listbox

            listBox = new TwoColumnListBox(this, mainMenuForm.gpsInformation.positionSystemStruct.Name + "(" + mainMenuForm.gmc.getStringsMethods.GetGPSBrandString(mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand) + ")", "", mainMenuForm);



            // Then attach all the possible items.

            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                #region case TypeOfPositionSystem.Single_GPS:
                // Single_GPS rows. Each inner case lists its labels in exactly the order that the
                // matching Single_GPS case in windowsFormsTimer_Tick writes indexes, starting at
                // 0. A Single_GPS system whose NMEA format is not listed here gets no rows, and
                // the tick writes none for it.
                case TypeOfPositionSystem.Single_GPS:

                    // The format is read again on every tick, so the layout built here matches the
                    // tick's writes only while GetNmeaFormat keeps returning the same value.
                    switch (mainMenuForm.gpsInformation.GetNmeaFormat)
                    {

                        // GGA_Local builds five rows: 0 fix quality, 1 satellites, 2 to 4 the X, Y
                        // and Z axis values.
                        case NMEAFormat.GGA_Local:
                            // Every AddItem is paired with an empty AddItemSecondColum
                            // placeholder. The tick later replaces that placeholder through
                            // ChangeItemSecondColumn at the row's index.
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            // The satellite count row here uses the plain localized text, because
                            // this format shows a single total rather than separate GPS and
                            // GLONASS counts.
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
                            listBox.AddItemSecondColum("");

                            // The X label comes from GetXAxisProperly(true), the same helper that
                            // labels X in every layout showing local coordinates except ORP.
                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            // The Z label uses GetZAxisProperly, which takes no argument, unlike
                            // the X and Y helpers.
                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            listBox.AddItemSecondColum("");
                            break;


                        // GGA builds seven rows. Latitude and longitude sit at indexes 2 and 3,
                        // which moves the X, Y and Z rows to 4 to 6.
                        case NMEAFormat.GGA:
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
                            listBox.AddItemSecondColum("");

                            // Latitude and longitude are filled from the string properties
                            // gpsInformation.Latitude and Longitude, which are shown as they come
                            // with no formatting here.
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            listBox.AddItemSecondColum("");
                            break;

                        // PJK and LLQ share one six-row layout: 0 fix quality, 1 position quality,
                        // 2 satellites, 3 to 5 X, Y and Z.
                        case NMEAFormat.PJK:
                        case NMEAFormat.LLQ:

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            listBox.AddItemSecondColum("");

                            break;


                        // ORP builds ten rows: 0 fix quality, 1 to 3 X, Y and Z, 4 GDOP, 5 to 7
                        // quality per axis, 8 GPS satellites, 9 GLONASS satellites.
                        case NMEAFormat.ORP:
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            // These axis labels are fixed literals, not the GetXAxisProperly
                            // helpers that the other formats use.
                            listBox.AddItem("X (Northing)");
                            listBox.AddItemSecondColum("");
                            listBox.AddItem("Y (Easting)");
                            listBox.AddItemSecondColum("");
                            // The height row keeps a literal label, while the height quality row
                            // below builds its label from localized text.
                            listBox.AddItem("Z (Height)");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("GDOP");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Qual X");
                            listBox.AddItemSecondColum("");
                            listBox.AddItem("Qual Y");
                            listBox.AddItemSecondColum("");
                            // The label lower-cases the localized Digging_Height text. For
                            // example, a text of "Height" gives "Qual height".
                            listBox.AddItem("Qual " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
                            listBox.AddItemSecondColum("");

                            // The shared helper labels keep the ORP satellite rows worded the same
                            // as the default Double_GPS rows that also use them.
                            listBox.AddItem(GetNumberOfGPSSatString());
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(GetNumberOfGlonassSatString());
                            listBox.AddItemSecondColum("");



                            break;

                        // NP_and_MP on a single system builds eleven rows: 0 fix quality, 1 GPS
                        // and 2 GLONASS satellites, 3 latitude, 4 longitude, 5 height, 6 and 7
                        // horizontal and vertical RMS error, 8 to 10 X, Y and Z.
                        case NMEAFormat.NP_and_MP:


                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            // This label is built inline, but it yields the same text as
                            // GetNumberOfGPSSatString.
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + mainMenuForm.allTextStrings.GPS_GPS);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(GetNumberOfGlonassSatString());
                            listBox.AddItemSecondColum("");

                            // Latitude and longitude come before the height and error rows here.
                            // The tick writes them at indexes 3 and 4.
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
                            listBox.AddItemSecondColum("");

                            // This row carries the Digging_Height label, and the tick fills it
                            // from the gpsInformation.Altitude string.
                            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_HorizontalPositionRMSerror);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_VerticalPositionRMSerror);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            listBox.AddItemSecondColum("");

                            break;


                    }

                    // C# requires this break after the inner switch, because a switch section may
                    // not fall through into the Double_GPS section.
                    break;
                #endregion

                #region case TypeOfPositionSystem.Double_GPS:
                // Double_GPS rows, again keyed by GetNmeaFormat. Unlike the single-system switch,
                // this inner switch has a default, so every format gets a layout.
                case TypeOfPositionSystem.Double_GPS:

                    switch (mainMenuForm.gpsInformation.GetNmeaFormat)
                    {

                        // NP_and_MP builds seventeen rows: 0 fix quality, 1 to 3 X, Y and geoid
                        // height, 4 and 5 GPS and GLONASS satellites, 6 to 8 latitude, longitude
                        // and ellipsoid height, 9 and 10 the two headings, 11 to 15 computation
                        // mode, UTC time, datum and the two RMS errors, 16 the heading difference.
                        case NMEAFormat.NP_and_MP:

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");

                            // The label joins two localized texts with a space and lower-cases the
                            // second. For example, "Geoid" and "Height" give "Geoid height".
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Geoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.allTextStrings.GPS_NumberOfSatellites.ToLower());
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Glonass + " " + mainMenuForm.allTextStrings.GPS_NumberOfSatellites.ToLower());
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Projection_Ellipsoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower());
                            listBox.AddItemSecondColum("");

                            // The two heading rows pair the localized heading text with the boom
                            // text and with the antenna text plus " Aux". The same pair recurs in
                            // every Double_GPS layout.
                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
                            listBox.AddItemSecondColum("");

                            // Rows 11 to 15 use fixed English labels, and the tick fills them from
                            // gpsInformation string and number properties.
                            listBox.AddItem("Computation mode");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("UTC time");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Ref geodetic datum");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Hor pos RMS error");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Vert pos RMS error");
                            listBox.AddItemSecondColum("");

                            // This last row of the layout shows fDeltaHeading, which the tick
                            // writes at index 16. The label is the delta character followed by "
                            // heading º".
                            listBox.AddItem(this.sGreekCapitalDelta + " heading º");
                            listBox.AddItemSecondColum("");

                            break;

                        // HRP_and_GGA and HRP_and_LLQ share eleven rows: 0 satellites, 1 fix
                        // quality, 2 heading quality, 3 to 5 X, Y and Z, 6 and 7 the two headings,
                        // 8 longitude, 9 latitude, 10 altitude. Satellites come before fix quality
                        // here, unlike most other layouts.
                        case NMEAFormat.HRP_and_GGA:
                        case NMEAFormat.HRP_and_LLQ:
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_HeadingQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            listBox.AddItemSecondColum("");


                            // The heading rows sit at 6 and 7. The tick fills them through
                            // AngleFormatInfo, not the three-decimal helper.
                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
                            listBox.AddItemSecondColum("");

                            // Longitude comes before latitude in this layout, and the tick writes
                            // dLongitude at 8 and dLatitude at 9 to match.
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Altitude);
                            listBox.AddItemSecondColum("");

                            break;

                        // PJK_and_HDT builds eight rows with the coordinates first: 0 to 2 X, Y
                        // and Z, then 3 fix quality, 4 position quality, 5 satellites, 6 and 7 the
                        // two headings.
                        case NMEAFormat.PJK_and_HDT:
                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            listBox.AddItemSecondColum("");

                            // Fix quality and position quality follow the coordinates here, at
                            // indexes 3 and 4, rather than leading the list.
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_PositionQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
                            listBox.AddItemSecondColum("");

                            break;

                        // HDT_and_GGA and PTPSR_And_GGA share eleven rows: 0 fix quality, 1 to 3
                        // X, Y and Z, 4 satellites, 5 HDOP, 6 longitude, 7 latitude, 8 altitude, 9
                        // and 10 the two headings.
                        case NMEAFormat.HDT_and_GGA:
                        case NMEAFormat.PTPSR_And_GGA:
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            listBox.AddItemSecondColum("");
                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_NumberOfSatellites);
                            listBox.AddItemSecondColum("");

                            // The HDOP label is a fixed literal. The tick fills it from
                            // extractGPSInfoCOM1.fHDOP at index 5.
                            listBox.AddItem("HDOP");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Longitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Latitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Altitude);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
                            listBox.AddItemSecondColum("");

                            break;


                        // Any other Double_GPS format gets the widest layout, twenty rows: 0 fix
                        // quality, 1 to 3 first-antenna X, Y and height, 4 and 5 satellite counts,
                        // 6 and 7 headings, 8 heading quality, 9 GDOP, 10 to 12 first-antenna
                        // quality per axis, 13 to 15 Aux X, Y and height, 16 to 18 Aux quality per
                        // axis, 19 heading difference.
                        default:

                            listBox.AddItem(mainMenuForm.allTextStrings.GPS_FixQuality);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true));
                            listBox.AddItemSecondColum("");


                            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(GetNumberOfGPSSatString());
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(GetNumberOfGlonassSatString());
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.Sensor_Boom);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.allTextStrings.Project_Heading + " " + mainMenuForm.allTextStrings.GPS_Antenna + " Aux");
                            listBox.AddItemSecondColum("");

                            // The rows from here to "Qual Z Ant1" use fixed English labels. The
                            // tick fills them at indexes 8 to 12.
                            listBox.AddItem("Qual heading sec");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("GDOP Ant1");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Qual X Ant1");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Qual Y Ant1");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Qual Z Ant1");
                            listBox.AddItemSecondColum("");


                            // The Aux coordinate labels append " Aux" to the axis helper text. For
                            // example, an X label of "X" becomes "X Aux".
                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(true) + " Aux");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(true) + " Aux");
                            listBox.AddItemSecondColum("");

                            // The Aux height row reuses the Digging_Height label from row 3, so
                            // the two height rows read alike and differ only by position, 3 versus
                            // 15.
                            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Qual X Aux");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Qual Y Aux");
                            listBox.AddItemSecondColum("");

                            listBox.AddItem("Qual Z Aux");
                            listBox.AddItemSecondColum("");

                            // The heading difference is the last format row in this layout, at
                            // index 19.
                            listBox.AddItem(this.sGreekCapitalDelta + " heading º");
                            listBox.AddItemSecondColum("");

                            break;

                    }


                    // After this break, a typeOfPositionSystem that is neither Single_GPS nor
                    // Double_GPS leaves the list with no value rows.
                    break;
                #endregion

            }

            // The NTRIP row is appended after every format-specific row, so it is always the last
            // item. The tick finds it through NumberOfItems - 1 instead of a fixed index; in the
            // default Double_GPS layout that is index 20.
            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm))
            {
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_NTRIP);
                // The empty placeholder is replaced on each tick by the rover's NTRIP status text.
                listBox.AddItemSecondColum("");

            }


            // Draws the listbox 
            listBox.DrawListBox();

            // Start the timer
            windowsFormsTimer = new Timer();
            windowsFormsTimer.Interval = 40; // 25 Hz
            // The timer is enabled before its handler is attached. A Windows Forms timer raises
            // Tick through the UI message loop, so no tick runs until this method and the
            // constructor have returned.
            windowsFormsTimer.Enabled = true;
            // This is the first and only attachment outside the tick. The tick itself detaches and
            // reattaches the handler on every run.
            windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
        }

        /// <summary>
        /// Handles the Click-event for the logSBFButton.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        /// <remarks>
        /// Shows a question: "Do you want to activate this feature for support purposes?"
        /// Yes activates LogSBFForm
        /// No does nothing.
        /// </remarks>
        private void logSBFButton_Pressed(object sender, EventArgs e)
        {
            // MessageBoxDP is built with the localized support-log question and yes and no
            // buttons, then shown modally.
            MessageBoxDP messageBox = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.GNSS_SupportLogYesOrNo, MessageBoxDP.Buttons.YesAndNo);

            // Any answer other than Yes leaves this form open with its timer still running.
            if (messageBox.ShowDialog() == DialogResult.Yes)
            {
                // The next form is opened before DisposeAndClose, the same order every navigation
                // handler in this class follows.
                LogSBFForm form = new LogSBFForm(this.mainMenuForm);
                form.Activate();
                form.Visible = true;
                // Closing stops the refresh timer and disposes this form's controls. This is
                // reached only on Yes.
                this.DisposeAndClose();
            }
        }

        /// <summary>
        /// Returns the string: Number of Glonass satellites.
        /// </summary>
        /// <returns></returns>
        private string GetNumberOfGlonassSatString()
        {
            // Joins the localized satellites text and the GLONASS name with a space. For example,
            // "Satellites" and "Glonass" give "Satellites Glonass". It is used by the ORP, single
            // NP_and_MP and default Double_GPS layouts.
            return mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + mainMenuForm.allTextStrings.GPS_Glonass;
        }

        /// <summary>
        /// Returns the string: Number of satellites.
        /// </summary>
        /// <returns></returns>
        private string GetNumberOfGPSSatString()
        {
            // Follows the same pattern with the GPS name. It is used by the ORP and default
            // Double_GPS layouts.
            return mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + mainMenuForm.allTextStrings.GPS_GPS;
        }

        /// <summary>
        /// Handles the Pressed-event for the ZalriViaGPSInfoButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        /// <remarks>
        /// Hides this form, and opens a new hardware informationform.
        /// </remarks>
        private void ZalriViaGPSInfoButton_Pressed(object sender, EventArgs e)
        {
            // Disable the form (so we can not do multiple actions, that may or may not be dangerous.
            this.Enabled = false;

            // The hardware form is referenced by its full ZalriVia namespace name. It is shown and
            // activated before this form closes.
            ZalriVia.Forms.Settings.Hardware.GPS.GPSSystemsInfo.HardwareInformationForm hardwareInformationForm = new ZalriVia.Forms.Settings.Hardware.GPS.GPSSystemsInfo.HardwareInformationForm(mainMenuForm);

            hardwareInformationForm.Visible = true;

            hardwareInformationForm.Activate();

            // Closes and disposes the current form.
            DisposeAndClose();
        }

        /// <summary>
        /// Handles the Pressed-event for the BasecorrectionInfoButton.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasecorrectionInfoButton_Pressed(object sender, EventArgs e)
        {
            // Disable the form (so we can not do multiple actions, that may or may not be dangerous.
            this.Enabled = false;

            // Only CMR, CMR+ and RTCM3 open a correction form. Any other signal
            // opens nothing, but DisposeAndClose below still closes this form.
            switch (mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.correctionSignal)
            {
                // CMR and CMRpluss share one display form.
                case CorrectionSignal.CMR:
                case CorrectionSignal.CMRpluss:

                    CMRShowCorrectionsForm cmrShowCorrectionForm = new CMRShowCorrectionsForm(this.mainMenuForm);

                    cmrShowCorrectionForm.Visible = true;

                    cmrShowCorrectionForm.Activate();
                    break;

                // RTCM_V3 has its own display form, created and shown the same way as the CMR
                // form.
                case CorrectionSignal.RTCM_V3:
                    ShowRTCMCorrectionsForm rtcmShowCorrectionForm = new ShowRTCMCorrectionsForm(this.mainMenuForm);

                    rtcmShowCorrectionForm.Visible = true;

                    rtcmShowCorrectionForm.Activate();
                    break;
            }

            // Closes and disposes the current form.
            DisposeAndClose();
        }

        /// <summary>
        /// Updates the data panel, once every 40 milliseconds
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // Re-entry guard: a tick that arrives while an update is still running does nothing.
            // The flag is cleared here and set back only at the end of a completed update, and
            // DisposeAndClose waits on it.
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;
                // Stop the timer
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

                // Each case below writes second-column values by fixed index into the rows laid
                // out by the matching case in AddControlsAndCreateObjects. Adding, removing or
                // reordering a row there needs the same change here.
                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    #region One system
                    case TypeOfPositionSystem.Single_GPS:
                        // A format without a case here writes nothing, which matches the empty
                        // layout built for it.
                        switch (mainMenuForm.gpsInformation.GetNmeaFormat)
                        {


                            case NMEAFormat.GGA_Local:
                                // GetFixQuality on the string helpers turns the fix quality into
                                // display text, so the raw value is never printed.
                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                listBox.ChangeItemSecondColumn(1, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                // Coordinates pass their default ToString text and 3 to
                                // ReturnStringWithRightAmountOfDesimals. That input text follows
                                // the current culture's number format, unlike the F3 formatting
                                // with a chosen culture in the HRP and HDT cases.
                                listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                break;


                            case NMEAFormat.GGA:
                                // GGA writes the same fix quality and satellite rows as GGA_Local.
                                // It then shifts the coordinates to 4 to 6 to make room for
                                // latitude and longitude.
                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                listBox.ChangeItemSecondColumn(1, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.Latitude);
                                listBox.ChangeItemSecondColumn(3, mainMenuForm.gpsInformation.Longitude);
                                listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                break;


                            case NMEAFormat.PJK:
                            case NMEAFormat.LLQ:
                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                // Row 1 holds PositionQualityAnt1, matching the position quality
                                // label.
                                listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                // The coordinates start at index 3 here because the position
                                // quality row sits between fix quality and satellites.
                                listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));


                                break;


                            case NMEAFormat.ORP:
                                // ORP puts ORPsolutionTypeFlagAnt1 in the fix quality row, not the
                                // GetFixQuality text the other formats use.
                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gpsInformation.ORPsolutionTypeFlagAnt1.ToString());
                                listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                // Rows 8 and 9 are written before rows 4 to 7. Each call names its
                                // own index, so the order of the writes does not change the
                                // result.
                                listBox.ChangeItemSecondColumn(8, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                listBox.ChangeItemSecondColumn(9, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());
                                // GDOP and the three per-axis quality values fill rows 4 to 7, all
                                // as three-decimal strings from the first antenna.
                                listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.GDOPAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(5, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityNorthingXAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityEastingYAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityHeightZAnt1.ToString(), 3));
                                break;

                            case NMEAFormat.NP_and_MP:

                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                // NP_and_MP reads the separate GPS and GLONASS counts instead of
                                // NumberOfSatellites.
                                listBox.ChangeItemSecondColumn(1, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());
                                listBox.ChangeItemSecondColumn(3, mainMenuForm.gpsInformation.Latitude);
                                listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.Longitude);
                                // Row 5 carries the Digging_Height label and is filled with the
                                // Altitude string.
                                listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.Altitude);
                                // The RMS errors at rows 6 and 7 are numbers converted to text,
                                // while latitude, longitude and altitude above are already
                                // strings.
                                listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.HorizontalPosRMSerror.ToString(), 3));
                                listBox.ChangeItemSecondColumn(7, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.VerticalPosRMSerror.ToString(), 3));
                                listBox.ChangeItemSecondColumn(8, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(9, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(10, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));

                                break;

                        }
                        break;
                    #endregion

                    #region Dual GPS
                    case TypeOfPositionSystem.Double_GPS:

                        switch (mainMenuForm.gpsInformation.GetNmeaFormat)
                        {

                            // Indexes 0 to 16 follow the seventeen-row Double_GPS NP_and_MP
                            // layout.
                            case NMEAFormat.NP_and_MP:

                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                // The GPS and GLONASS counts go to rows 4 and 5, between the local
                                // coordinates and the geographic ones.
                                listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());
                                listBox.ChangeItemSecondColumn(6, mainMenuForm.gpsInformation.Latitude);
                                listBox.ChangeItemSecondColumn(7, mainMenuForm.gpsInformation.Longitude);
                                listBox.ChangeItemSecondColumn(8, mainMenuForm.gpsInformation.Altitude);
                                // Direction is multiplied by 360 / (2π), about 57.2958, which
                                // turns radians into degrees; for example, 1.5708 gives about
                                // 90.0. The result is printed with the default float ToString,
                                // without the three-decimal helper.
                                listBox.ChangeItemSecondColumn(9, System.Convert.ToString(mainMenuForm.gpsInformation.Direction * System.Convert.ToSingle(360 / (2 * Math.PI))));
                                // DirectionAntenna1toAntenna2 is shown with plain ToString and no
                                // conversion.
                                listBox.ChangeItemSecondColumn(10, mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString());
                                // Rows 11 to 13 take the computation indicator, UTC time and datum
                                // strings from gpsInformation as they are.
                                listBox.ChangeItemSecondColumn(11, mainMenuForm.gpsInformation.PositionComputationIndicator);
                                listBox.ChangeItemSecondColumn(12, mainMenuForm.gpsInformation.UTCtimeOfPosition);
                                listBox.ChangeItemSecondColumn(13, mainMenuForm.gpsInformation.ReferenceGeodeticDatum);
                                listBox.ChangeItemSecondColumn(14, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.HorizontalPosRMSerror.ToString(), 3));
                                listBox.ChangeItemSecondColumn(15, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.VerticalPosRMSerror.ToString(), 3));
                                // The heading difference subtracts the converted Direction from
                                // DirectionAntenna1toAntenna2, with no conversion of the latter.
                                // For example, 92.5 and a Direction of 1.5708 (about 90.0) give
                                // about 2.5. The result is kept in fDeltaHeading and shown at row
                                // 16.
                                fDeltaHeading = mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2 - mainMenuForm.gpsInformation.Direction * System.Convert.ToSingle(360 / (2 * Math.PI));
                                listBox.ChangeItemSecondColumn(16, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fDeltaHeading.ToString(), 3));

                                break;

                            case NMEAFormat.HRP_and_GGA:
                            case NMEAFormat.HRP_and_LLQ:
                                // English uses the invariant culture, so decimals use a point; any
                                // other language uses the thread's current UI culture. The
                                // variable declared here is in scope for the whole switch block,
                                // which is why the HDT case below assigns it instead of declaring
                                // it.
                                System.Globalization.CultureInfo cultureInfo = mainMenuForm.allTextStrings.SelectedLanguage == AvailableLanguages.English ? System.Globalization.CultureInfo.InvariantCulture : System.Threading.Thread.CurrentThread.CurrentUICulture;
                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                listBox.ChangeItemSecondColumn(1, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                // QualityOfDirection is converted from degrees with Angle.ToRadian
                                // and then shown through AngleFormatInfo with three decimals. Row
                                // 7 treats DirectionAntenna1toAntenna2 the same way, while row 6
                                // passes Direction directly.
                                listBox.ChangeItemSecondColumn(2, String.Format(new AngleFormatInfo(cultureInfo), "{0:N3}", Angle.ToRadian(mainMenuForm.gpsInformation.QualityOfDirection, AngleUnit.Degree)));
                                // F3 always gives exactly three decimals in the chosen culture.
                                // For example, 6543210.12345 becomes 6543210.123 under the
                                // invariant culture.
                                listBox.ChangeItemSecondColumn(3, mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString("F3", cultureInfo));
                                listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString("F3", cultureInfo));
                                listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString("F3", cultureInfo));
                                // Direction goes to AngleFormatInfo without the radians-to-degrees
                                // factor that the NP_and_MP and default cases multiply in.
                                listBox.ChangeItemSecondColumn(6, String.Format(new AngleFormatInfo(cultureInfo), "{0:N3}", mainMenuForm.gpsInformation.Direction));
                                listBox.ChangeItemSecondColumn(7, String.Format(new AngleFormatInfo(cultureInfo), "{0:N3}", Angle.ToRadian(mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2, AngleUnit.Degree)));
                                // Longitude and latitude come from extractGPSInfoCOM1 as doubles
                                // and get nine decimals; the height at row 10 uses
                                // LengthFormatInfo with three.
                                listBox.ChangeItemSecondColumn(8, String.Format(new AngleFormatInfo(cultureInfo), "{0:N9}", mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLongitude));
                                listBox.ChangeItemSecondColumn(9, String.Format(new AngleFormatInfo(cultureInfo), "{0:N9}", mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLatitude));
                                listBox.ChangeItemSecondColumn(10, String.Format(new LengthFormatInfo(cultureInfo), "{0:N3}", mainMenuForm.gpsInformation.extractGPSInfoCOM1.dEllipsoidalHeight));

                                break;

                            case NMEAFormat.PJK_and_HDT:
                                // PJK_and_HDT writes the coordinates first, matching its layout
                                // where X, Y and Z occupy rows 0 to 2.
                                listBox.ChangeItemSecondColumn(0, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                listBox.ChangeItemSecondColumn(3, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                listBox.ChangeItemSecondColumn(4, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                // Here the converted Direction goes through the three-decimal
                                // helper, unlike the NP_and_MP and default cases. The second
                                // heading at row 7 uses plain ToString.
                                listBox.ChangeItemSecondColumn(6, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(System.Convert.ToString(mainMenuForm.gpsInformation.Direction * System.Convert.ToSingle(360 / (2 * Math.PI))), 3));
                                listBox.ChangeItemSecondColumn(7, mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString());

                                break;

                            case NMEAFormat.HDT_and_GGA:
                            case NMEAFormat.PTPSR_And_GGA:

                                // Reassigns the culture variable declared in the HRP case, using
                                // the same English-or-UI-culture rule.
                                cultureInfo = mainMenuForm.allTextStrings.SelectedLanguage == AvailableLanguages.English ? System.Globalization.CultureInfo.InvariantCulture : System.Threading.Thread.CurrentThread.CurrentUICulture;

                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                // Coordinates are formatted with F3 in the chosen culture, as in
                                // the HRP case, not through the three-decimal helper.
                                listBox.ChangeItemSecondColumn(1, mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString("F3", cultureInfo));
                                listBox.ChangeItemSecondColumn(2, mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString("F3", cultureInfo));
                                listBox.ChangeItemSecondColumn(3, mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString("F3", cultureInfo));
                                listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.NumberOfSatellites.ToString());
                                // HDOP is a float shown with N2. For example, 1.234 gives 1.23 in
                                // the invariant culture.
                                listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString("N2", cultureInfo));
                                listBox.ChangeItemSecondColumn(6, String.Format(new AngleFormatInfo(cultureInfo), "{0:N9}", mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLongitude));
                                listBox.ChangeItemSecondColumn(7, String.Format(new AngleFormatInfo(cultureInfo), "{0:N9}", mainMenuForm.gpsInformation.extractGPSInfoCOM1.dLatitude));
                                listBox.ChangeItemSecondColumn(8, String.Format(new LengthFormatInfo(cultureInfo), "{0:N3}", mainMenuForm.gpsInformation.extractGPSInfoCOM1.dEllipsoidalHeight));
                                // Direction is passed straight to AngleFormatInfo, while the Aux
                                // heading at row 10 first goes through Angle.ToRadian from
                                // degrees, the same pairing as the HRP case.
                                listBox.ChangeItemSecondColumn(9, String.Format(new AngleFormatInfo(cultureInfo), "{0:N3}", mainMenuForm.gpsInformation.Direction));
                                listBox.ChangeItemSecondColumn(10, String.Format(new AngleFormatInfo(cultureInfo), "{0:N3}", Angle.ToRadian(mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2, AngleUnit.Degree)));


                                break;



                            default:


                                // Indexes 0 to 19 follow the twenty-row default Double_GPS layout.
                                listBox.ChangeItemSecondColumn(0, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality));
                                listBox.ChangeItemSecondColumn(1, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(2, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(3, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_Positionsd.Z.ToString(), 3));
                                // The satellite rows at 4 and 5 use the separate GPS and GLONASS
                                // counts, matching the helper-built labels.
                                listBox.ChangeItemSecondColumn(4, mainMenuForm.gpsInformation.NumberOfSatellites_GPS.ToString());
                                listBox.ChangeItemSecondColumn(5, mainMenuForm.gpsInformation.NumberOfSatellites_GLONASS.ToString());
                                listBox.ChangeItemSecondColumn(6, System.Convert.ToString(mainMenuForm.gpsInformation.Direction * System.Convert.ToSingle(360 / (2 * Math.PI))));
                                listBox.ChangeItemSecondColumn(7, mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2.ToString());
                                // Row 8 shows QualityOfDirection as a three-decimal string,
                                // without the degree conversion that the HRP case applies.
                                listBox.ChangeItemSecondColumn(8, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityOfDirection.ToString(), 3));
                                listBox.ChangeItemSecondColumn(9, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.GDOPAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(10, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityNorthingXAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(11, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityEastingYAnt1.ToString(), 3));
                                listBox.ChangeItemSecondColumn(12, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityHeightZAnt1.ToString(), 3));
                                // Rows 13 to 15 read RawGPS_PositionAnt2, the second antenna's
                                // coordinates, against the Aux labels.
                                listBox.ChangeItemSecondColumn(13, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_PositionAnt2.X.ToString(), 3));
                                listBox.ChangeItemSecondColumn(14, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_PositionAnt2.Y.ToString(), 3));
                                listBox.ChangeItemSecondColumn(15, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.RawGPS_PositionAnt2.Z.ToString(), 3));
                                // The Ant2 quality values fill rows 16 to 18 in the same X, Y, Z
                                // order as the Ant1 values at 10 to 12.
                                listBox.ChangeItemSecondColumn(16, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityNorthingXAnt2.ToString(), 3));
                                listBox.ChangeItemSecondColumn(17, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityEastingYAnt2.ToString(), 3));
                                listBox.ChangeItemSecondColumn(18, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityHeightZAnt2.ToString(), 3));

                                // Computes the same heading difference as the NP_and_MP case and
                                // shows it at row 19.
                                fDeltaHeading = mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2 - mainMenuForm.gpsInformation.Direction * System.Convert.ToSingle(360 / (2 * Math.PI));
                                listBox.ChangeItemSecondColumn(19, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fDeltaHeading.ToString(), 3));


                                break;



                        }
                        break;
                    #endregion

                    // Any other system type updates no rows; the no-contact flag, the NTRIP row
                    // and the redraw below still run.
                    default:
                        break;
                }

                // DataReceivedLastFiveSeconds decides the no-contact state that the list box uses
                // on the next DrawListBox. It is recomputed on every tick, so it clears again once
                // data resumes.
                if (!mainMenuForm.gpsInformation.DataReceivedLastFiveSeconds())
                {
                    listBox.DrawNoContact = true;
                }
                else
                {
                    listBox.DrawNoContact = false;
                }

                // Repeats the check that added the NTRIP row at build time, so NumberOfItems - 1
                // targets that last row.
                if (ZalriVia.UsefulBoolMethods.IsZalriViaGNSS(this.mainMenuForm))
                {
                    // GetNtripStatus turns the rover's NtripClientStatus into display text.
                    listBox.ChangeItemSecondColumn(listBox.NumberOfItems - 1, mainMenuForm.gmc.getStringsMethods.GetNtripStatus(mainMenuForm.GnssController.rover.NtripClientStatus));
                }


                // Redraws the whole list once per completed tick, after all values and the
                // no-contact flag have been set.
                listBox.DrawListBox();

                // Start timer if in this form
                if (!bStopDrawing)
                {
                    // Reattaching the handler resumes updates. When DisposeAndClose has set
                    // bStopDrawing during this update, the handler stays detached and no further
                    // update runs.
                    windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                }

                // Set last, so the wait in DisposeAndClose ends only after the redraw and the
                // decision about reattaching are done.
                bFinishedDrawing = true;
            }
        }

        /// <summary>
        /// Handles the Click-event for the NMEAButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        private void NMEAButton_Pressed(object sender, EventArgs e)
        {
            // The NMEA view opens without first disabling this form, unlike the hardware and
            // correction buttons.
            ShowNMEAForm showNMEAFormForm = new ShowNMEAForm(mainMenuForm);

            showNMEAFormForm.Visible = true;

            showNMEAFormForm.Activate();

            // Closes and disposes the current form.
            DisposeAndClose();
        }

        /// <summary>
        /// Handles the Click-event for the BackButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Clears bInGPSInfo on the main form before returning, as the constructor also does.
            mainMenuForm.bInGPSInfo = false;

            // Returns to a newly created PositionSystemsForm, not to an existing instance.
            PositionSystemsForm positionSystemsFormForm = new PositionSystemsForm(mainMenuForm);

            positionSystemsFormForm.Visible = true;

            positionSystemsFormForm.Activate();

            // This is where we clean up.
            DisposeAndClose();
        }

        /// <summary>
        /// Closes and disposes this form.
        /// </summary>
        public override void DisposeAndClose()
        {
            // This is where we clean up.

            // Stop the timer
            this.bStopDrawing = true;
            // Detaching the handler first means the timer can no longer start an update, even
            // before it is disabled. Removal matches by target and method, so a new delegate
            // instance removes the one attached earlier.
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
            // Disabling stops further Tick events for the closing form.
            this.windowsFormsTimer.Enabled = false;

            // Loops until bFinishedDrawing is true, meaning no update started by
            // windowsFormsTimer_Tick is part-way through. Together with bStopDrawing, this keeps
            // the tick from reattaching its handler after this point.
            do
            {
                // Wait for the drawing to stop.
            } while (!bFinishedDrawing);
            
            // Remove eventHandlers
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            // Handlers are removed before the buttons are disposed, and each field is null-checked
            // before use.
            if (NMEAButton != null)
                NMEAButton.Pressed -= new EventHandler(NMEAButton_Pressed);

            if (logSBFButton != null)
                logSBFButton.Pressed -= new EventHandler(logSBFButton_Pressed);

            if (ZalriViaGPSInfoButton != null)
                ZalriViaGPSInfoButton.Pressed -= new EventHandler(ZalriViaGPSInfoButton_Pressed);

            if (BasecorrectionInfoButton != null)
                BasecorrectionInfoButton.Pressed -= new EventHandler(BasecorrectionInfoButton_Pressed);

            // Dispose all controls
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            // Controls are disposed only after their handlers are gone and the timer can no longer
            // reach listBox.
            if (BackButton != null)
                BackButton.Dispose();

            if (NMEAButton != null)
                NMEAButton.Dispose();

            if (logSBFButton != null)
                logSBFButton.Dispose();

            if (ZalriViaGPSInfoButton != null)
                ZalriViaGPSInfoButton.Dispose();

            if (BasecorrectionInfoButton != null)
                BasecorrectionInfoButton.Dispose();

            // listBox is disposed after the last update has finished, since the tick writes and
            // draws through it.
            if (listBox != null)
                listBox.Dispose();

            // The timer is disposed last among this form's own objects, after it has been detached
            // and disabled above.
            if (windowsFormsTimer != null)
                windowsFormsTimer.Dispose();

            // Finally hands the form itself to UseFulDisposeMethods.CloseAndDispose.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only when disposing is true and components is set.
            // InitializeComponent here does not assign it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs whatever the flags are.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI auto-scaling at 96 by 96, a 638 by 455 client area, scrolling and the form
        /// name. All visible controls are added later, in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // PositionSystemInfoForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " PositionSystemInfoForm";
            this.Text = " PositionSystemInfoForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
