/*
 * Displays one error message chosen from an ErrorState and then returns control to the form that
 * opened it. Either constructor stores the calling form and its main menu form, then builds the
 * whole screen at once: window settings, the mode header, the message text and an OK button. The
 * message text is looked up from the main menu's translated strings. Pressing OK shows, enables
 * and activates the calling form again, then unhooks and disposes this form's controls and closes
 * it. An optional extra string is added after the message, or, for one state, placed inside it.
 */
using ZalriVia.Presentation.Components;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Text;
using System;
using System.ComponentModel;
using ZalriVia;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Digging.Projects
{
    /// <summary>
    /// Error screen built on the project-setup form base; all drawing and button creation go
    /// through helpers reached from mainMenuForm.gmc.
    /// </summary>
    public class GeneralErrorForm : ProjectSetupForm
    {
        /// <summary>
        /// The form that opened this one; it is made visible, enabled and active again when OK is
        /// pressed.
        /// </summary>
        private ZalriViaForm zalriViaForm;
        private PictureBoxButton OKButton;
        private ErrorState errorState;
        private IContainer components;
        /// <summary>
        /// Extra text for the message; it stays empty with the two-argument constructor, which
        /// still leaves a trailing line break after most messages.
        /// </summary>
        private readonly string toAdd = string.Empty;

        /// <summary>
        /// Assigns the inherited mainMenuForm from the caller before building controls, because
        /// AddControlsAndCreateObjects reads every string and helper through it.
        /// </summary>
        public GeneralErrorForm(ZalriViaForm zalriViaFormIncoming, ErrorState ErrorStateIncoming)
        {
            this.InitializeComponent();
            this.zalriViaForm = zalriViaFormIncoming;
            this.mainMenuForm = zalriViaFormIncoming.mainMenuForm;
            this.errorState = ErrorStateIncoming;
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Same as the other constructor, but toAdd is stored before AddControlsAndCreateObjects
        /// runs, because the message is composed there; set afterwards, it would never be shown.
        /// </summary>
        public GeneralErrorForm(ZalriViaForm zalriViaFormIncoming, ErrorState ErrorStateIncoming, string toAdd)
        {
            this.InitializeComponent();
            this.toAdd = toAdd;
            this.zalriViaForm = zalriViaFormIncoming;
            this.mainMenuForm = zalriViaFormIncoming.mainMenuForm;

            this.errorState = ErrorStateIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Draws in a fixed order: window settings, then the mode header, then the message, then
        /// the OK button. The switch only picks text; a state with no case leaves textToPrint
        /// empty, so only a line break and toAdd are drawn.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            string textToPrint = "";

            switch (this.errorState)
            {
                case ErrorState.NotValid:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_NotValid;
                    break;

                case ErrorState.PINWRONG:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_SIMPinWrong;
                    break;

                case ErrorState.CouldNotConnectMountPoint:
                    // The mount-point message is built from three separate strings joined by
                    // spaces.
                    textToPrint = mainMenuForm.allTextStrings.Navigation_Edit + " " + mainMenuForm.allTextStrings.GPS_NTRIP + " " + mainMenuForm.allTextStrings.Navigation_Settings;
                    break;

                case ErrorState.SimMissing:
                    textToPrint = mainMenuForm.allTextStrings.GPS_SimMissing;
                    break;

                case ErrorState.SimHolderNotLocked:
                    textToPrint = mainMenuForm.allTextStrings.GPS_SimReaderNotLocked;
                    break;

                case ErrorState.SimError:
                    textToPrint = mainMenuForm.allTextStrings.GPS_SimMalfuction;
                    break;

                case ErrorState.UpgradeSoftwareToAccodomateRover:
                    textToPrint = mainMenuForm.allTextStrings.GNSS_UpgradeZalriViaSoftwareNeeded;
                    break;

                case ErrorState.GPSHardwareFailure:
                    textToPrint = mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure;
                    break;

                case ErrorState.GPSRadioProblem:
                    textToPrint = mainMenuForm.allTextStrings.GPS_Radio + " " + mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure;
                    break;

                case ErrorState.GPSCellularProblem:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_CellPhone + " " + mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure;
                    break;

                case ErrorState.TooFewCoordinates:
                    textToPrint = mainMenuForm.allTextStrings.GPS_ToFewCoordinatesWithRTKFix;
                    break;

                case ErrorState.ServiceProviderNotRecognised:
                    // The only case that places toAdd inside the sentence; the check after the
                    // switch skips the usual append for this state so the text is not shown twice.
                    textToPrint = mainMenuForm.allTextStrings.Cellular_ServiceProvider + " " + toAdd + " " + mainMenuForm.allTextStrings.GPS_NotRecognized + ".\n" + mainMenuForm.allTextStrings.Cellular_ApnHasToBeEnteredManually + ".";
                    break;

                case ErrorState.DriversMissing:
                    textToPrint = mainMenuForm.allTextStrings.GPS_DriversMissing;
                    break;

                case ErrorState.RoverNotFound:
                    // Three separate strings, each on its own line.
                    textToPrint = mainMenuForm.allTextStrings.GPS_NoContact + "\n" + mainMenuForm.allTextStrings.GPS_CheckCableConnection + "\n" + mainMenuForm.allTextStrings.GPS_RestartGNSS;
                    break;

                case ErrorState.NoInternetConnection:
                    textToPrint = mainMenuForm.allTextStrings.Navigation_None + " " + mainMenuForm.allTextStrings.Cellular_Internet;
                    break;

                case ErrorState.ZalriViaGNSSShutDownWhileOperating:
                    // A blank line separates the shutdown text from the error-log note;
                    // ZalriViaBug below uses the same layout.
                    textToPrint = mainMenuForm.allTextStrings.GPS_DPGNSSShutDownUnderOperation + "\n\n" + mainMenuForm.allTextStrings.ProgramSettings_AnErrorLogHasBeenWrittenToDisk;
                    break;

                case ErrorState.ZalriViaBug:
                    textToPrint = mainMenuForm.allTextStrings.GPS_ZalriViaShutDownUnderOperation + "\n\n" + mainMenuForm.allTextStrings.ProgramSettings_AnErrorLogHasBeenWrittenToDisk;
                    break;

                case ErrorState.SetupNew:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.String_Needed;
                    break;

                case ErrorState.PIN2WRONG:
                    // Reuses the PIN text with a 2 appended; PUK2WRONG below does the same with
                    // the PUK text.
                    textToPrint = mainMenuForm.allTextStrings.Cellular_SIMPinWrong + " 2 ";
                    break;

                case ErrorState.PUKWRONG:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_SIMPukWrong;
                    break;

                case ErrorState.PhoneNotConnected:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_NoPhoneSignal;
                    break;

                case ErrorState.UnknownError:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_UnknownError;
                    break;

                case ErrorState.USerNameOrPasswordNotValid:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_MountpointUserNameOrPasswordWrong;
                    break;

                case ErrorState.ZalriViaGNSSNotCorrectlyInitaliased:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_ZalriViaGNSSNOtCorrectlyInitialised;
                    break;

                case ErrorState.PUK2WRONG:
                    textToPrint = mainMenuForm.allTextStrings.Cellular_SIMPukWrong + " 2 ";
                    break;

                case ErrorState.BiggerThan90Deegres:
                    textToPrint = mainMenuForm.allTextStrings.Digging_TellAngleBetween_0_and_90;
                    break;

                case ErrorState.ZeroNotOK:
                    textToPrint = mainMenuForm.allTextStrings.TroubleShoot_TellValueCanNotBeZero;
                    break;


                case ErrorState.CircleCenterNotFound:
                    textToPrint = mainMenuForm.allTextStrings.GPS_CircleCentreNotFound;
                    break;

                case ErrorState.CouldNotConvertToNumber:
                    textToPrint = mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart + " " + mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart;
                    break;

                case ErrorState.ProjectNameAlreadyExists:
                    textToPrint = mainMenuForm.allTextStrings.Project_ProjectNameAlreadyExists;
                    break;

                case ErrorState.DocNameAlreadyExists:
                    textToPrint = mainMenuForm.allTextStrings.Documentation_DocumentationNAmeAlreadyExists;
                    break;

                case ErrorState.NoFilesFound:
                    textToPrint = mainMenuForm.allTextStrings.Project_NoProjectFound;
                    break;

                case ErrorState.NoConnectionToDPOffice:
                    // The office name comes from AllTextStrings_NotNeedingTranslation rather than
                    // the translated string set.
                    textToPrint = mainMenuForm.allTextStrings.Project_None + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice;
                    break;

                case ErrorState.NoUSBAttached:
                    textToPrint = mainMenuForm.allTextStrings.ProgramSettings_USBHardDiskNotDetectedText;
                    break;

                case ErrorState.EncodingOfLandXMLfileNotSupported:
                    textToPrint = mainMenuForm.allTextStrings.Project_UnsupportedXMLFileEncoding;
                    break;

                case ErrorState.SomeThingWrongWithProjectFile:
                    textToPrint = mainMenuForm.allTextStrings.Project_ZalriViaCouldNotReadFile;
                    break;

                case ErrorState.NoTrianglesOrLineInfoFound:
                    textToPrint = mainMenuForm.allTextStrings.Project_NoTrianglesFoundWhenImporting + " " + mainMenuForm.allTextStrings.Navigation_Or + "\n" + mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap;
                    break;

                case ErrorState.NoTrianglesAndNoLinesListed:
                    textToPrint = mainMenuForm.allTextStrings.Project_NoTrianglesFoundWhenImporting + " " + mainMenuForm.allTextStrings.Navigation_Or + "\n" + mainMenuForm.allTextStrings.Project_LineSorted;
                    break;

                case ErrorState.NotATriangleFile:
                    textToPrint = mainMenuForm.allTextStrings.Project_NoTrianglesFoundWhenImporting;
                    break;

                case ErrorState.CoordinateCanNotBeTheSame:
                    textToPrint = mainMenuForm.allTextStrings.Project_CoordinateCanNotBeTheSameASOther;
                    break;

                case ErrorState.DistanceTooLong:
                    textToPrint = mainMenuForm.allTextStrings.Project_DistanceBetweenCoordinatesToLong;
                    break;

                case ErrorState.InsertCoordinator:
                    textToPrint = mainMenuForm.allTextStrings.License_InsertCoordinator;
                    break;

                case ErrorState.NMEAMUSTGIVELATLONG:
                    textToPrint = mainMenuForm.allTextStrings.GPS_THEGPSMustGiveLatLong;
                    break;

                case ErrorState.NoNewJoysticksFound:
                    // Empty text, so the screen shows only a line break followed by toAdd.
                    textToPrint = "";
                    break;

                case ErrorState.StartupCheckSensors:
                    textToPrint = mainMenuForm.allTextStrings.Sensor_StartUpVerification;
                    break;


                    case ErrorState.NoRTKFIX:
                    // Reads the fix quality at the moment the form is built; the text is not
                    // redrawn if the fix changes while the form is open.
                    textToPrint = mainMenuForm.allTextStrings.GPS_FixQuality + " " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality);
                    break;
            }

            // Every other state gets toAdd on a new line, even when toAdd is empty.
            if (this.errorState != ErrorState.ServiceProviderNotRecognised)
            {
                textToPrint += "\n" + this.toAdd;
            }

            mainMenuForm.gmc.drawStringMet.ErrorWindowText(textToPrint, Graphics_ZalriViaForm, mainMenuForm);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            // OK is wired to BackButton_Pressed, which returns to the calling form and closes this
            // one.
            OKButton.Pressed += new EventHandler(this.BackButton_Pressed);
        }

        /// <summary>
        /// Restores the calling form before closing. Any exception while doing so is ignored, so
        /// this form is still disposed and closed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                this.zalriViaForm.Visible = true;
                this.zalriViaForm.Enabled = true;
                this.zalriViaForm.Activate();
            }
            catch { }

            DisposeAndClose();
        }

        /// <summary>
        /// The handler is removed before the button is disposed. Removing a new delegate for the
        /// same target and method detaches the one added earlier. The shared CloseAndDispose helper
        /// closes and disposes the form itself last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }

            if (this.OKButton != null)
            {
                OKButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup with DPI scaling and a 638 by 455 client area; the visible content is
        /// drawn later by AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GeneralErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "GeneralErrorForm";
            this.Text = "GeneralErrorForm";
            this.ResumeLayout(false);

        }
    }
}
