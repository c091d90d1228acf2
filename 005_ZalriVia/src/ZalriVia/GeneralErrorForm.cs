/*
 * Builds a full-window error screen for one ErrorState value and returns the user to the calling
 * form when OK is pressed. Each constructor stores the calling ZalriViaForm, takes mainMenuForm
 * from it, and then calls AddControlsAndCreateObjects. That method picks the localized text for
 * the state, appends any extra text, draws the message and creates the OK button. Pressing OK
 * makes the calling form visible, enabled and active again. It then tears this form down through
 * DisposeAndClose, which unhooks and disposes the button and picture box before closing.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.LanguageTextStrings;

namespace ZalriVia
{
    [System.Reflection.ObfuscationAttribute(Feature = "renaming", ApplyToMembers = true)]
    class GeneralErrorForm : ProjectSetupForm
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no components, so Dispose releases it
        /// only if something assigns it.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        PictureBoxButton OKButton;
        /// <summary>
        /// Form that this error screen covers; pressing OK shows, enables and activates it again.
        /// </summary>
        ZalriViaForm zalriViaForm;
        ErrorState errorState;
        /// <summary>
        /// Extra text shown with the message. The two-argument constructor leaves it empty, so only
        /// a trailing newline is added then.
        /// </summary>
        string toAdd = String.Empty;

        /// <summary>
        /// mainMenuForm has to be assigned before AddControlsAndCreateObjects runs, because every
        /// text string, drawing helper and button is reached through it.
        /// </summary>
        internal GeneralErrorForm(ZalriViaForm zalriViaFormIncoming, ErrorState ErrorStateIncoming)
        {
            InitializeComponent();
            this.zalriViaForm = zalriViaFormIncoming;
            mainMenuForm = zalriViaFormIncoming.mainMenuForm;
            this.errorState = ErrorStateIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// toAdd is stored before AddControlsAndCreateObjects so the message can include it. For
        /// ServiceProviderNotRecognised it is quoted inside the text; for every other state it is
        /// appended on a new line.
        /// </summary>
        internal GeneralErrorForm(ZalriViaForm zalriViaFormIncoming, ErrorState ErrorStateIncoming, string toAdd)
        {
            InitializeComponent();
            this.toAdd = toAdd;
            this.zalriViaForm = zalriViaFormIncoming;
            mainMenuForm = zalriViaFormIncoming.mainMenuForm;
            this.errorState = ErrorStateIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the window settings first, then draws the tracking header, then the message
        /// text, and creates the OK button last.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            // Starts empty, so a state not listed below, and NoNewJoysticksFound, which sets
            // nothing, gives a message made only of the appended extra text.
            string stringToWrite = "";
            switch (errorState)
            {
                case ErrorState.NotValid:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_NotValid;
                    break;
                case ErrorState.PINWRONG:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_SIMPinWrong;
                    break;
                case ErrorState.CouldNotConnectMountPoint:
                    // This state has no message of its own; it joins the edit, NTRIP and settings
                    // labels with spaces.
                    stringToWrite = mainMenuForm.allTextStrings.Navigation_Edit + " " + mainMenuForm.allTextStrings.GPS_NTRIP + " " + mainMenuForm.allTextStrings.Navigation_Settings;
                    break;
                case ErrorState.SimMissing:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_SimMissing;
                    break;
                case ErrorState.SimHolderNotLocked:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_SimReaderNotLocked;
                    break;
                case ErrorState.SimError:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_SimMalfuction;
                    break;
                case ErrorState.UpgradeSoftwareToAccodomateRover:
                    stringToWrite = mainMenuForm.allTextStrings.GNSS_UpgradeZalriViaSoftwareNeeded;
                    break;
                case ErrorState.GPSHardwareFailure:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure;
                    break;
                case ErrorState.GPSRadioProblem:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_Radio + " " + mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure;
                    break;
                case ErrorState.GPSCellularProblem:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_CellPhone + " " + mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure;
                    break;
                case ErrorState.TooFewCoordinates:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_ToFewCoordinatesWithRTKFix;
                    break;
                case ErrorState.ServiceProviderNotRecognised:
                    // The provider name is wrapped in single quotes in the middle of the sentence,
                    // and the APN hint goes on the next line. For example, toAdd "X" gives the
                    // provider label, then 'X', then the not-recognized label, then a newline and
                    // the APN text.
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_ServiceProvider + " '" + toAdd + "' " + mainMenuForm.allTextStrings.GPS_NotRecognized + "\n" + mainMenuForm.allTextStrings.Cellular_ApnHasToBeEnteredManually;
                    break;
                case ErrorState.DriversMissing:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_DriversMissing;
                    break;
                case ErrorState.RoverNotFound:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_NoContact + "\n" + mainMenuForm.allTextStrings.GPS_CheckCableConnection + "\n" + mainMenuForm.allTextStrings.GPS_RestartGNSS;
                    break;
                case ErrorState.NoInternetConnection:
                    stringToWrite = mainMenuForm.allTextStrings.Navigation_None + " " + mainMenuForm.allTextStrings.Cellular_Internet;
                    break;
                case ErrorState.ZalriViaGNSSShutDownWhileOperating:
                    // Both shutdown states put a blank line before the note that an error log was
                    // written to disk.
                    stringToWrite = mainMenuForm.allTextStrings.GPS_DPGNSSShutDownUnderOperation + "\n\n" + mainMenuForm.allTextStrings.ProgramSettings_AnErrorLogHasBeenWrittenToDisk;
                    break;
                case ErrorState.ZalriViaBug:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_ZalriViaShutDownUnderOperation + "\n\n" + mainMenuForm.allTextStrings.ProgramSettings_AnErrorLogHasBeenWrittenToDisk;
                    break;
                case ErrorState.SetupNew:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.String_Needed;
                    break;
                case ErrorState.PIN2WRONG:
                    // PIN2 and PUK2 reuse the PIN and PUK texts with " 2 " appended rather than
                    // having their own strings.
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_SIMPinWrong + " 2 ";
                    break;
                case ErrorState.PUKWRONG:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_SIMPukWrong;
                    break;
                case ErrorState.PUK2WRONG:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_SIMPukWrong + " 2 ";
                    break;
                case ErrorState.PhoneNotConnected:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_NoPhoneSignal;
                    break;
                case ErrorState.UnknownError:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_UnknownError;
                    break;
                case ErrorState.USerNameOrPasswordNotValid:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_MountpointUserNameOrPasswordWrong;
                    break;
                case ErrorState.ZalriViaGNSSNotCorrectlyInitaliased:
                    stringToWrite = mainMenuForm.allTextStrings.Cellular_ZalriViaGNSSNOtCorrectlyInitialised;
                    break;
                case ErrorState.BiggerThan90Deegres:
                    stringToWrite = mainMenuForm.allTextStrings.Digging_TellAngleBetween_0_and_90;
                    break;
                case ErrorState.ZeroNotOK:
                    stringToWrite = mainMenuForm.allTextStrings.TroubleShoot_TellValueCanNotBeZero;
                    break;
                case ErrorState.CircleCenterNotFound:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_CircleCentreNotFound;
                    break;
                case ErrorState.CouldNotConvertToNumber:
                    stringToWrite = mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart + " " + mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart;
                    break;
                case ErrorState.ProjectNameAlreadyExists:
                    stringToWrite = mainMenuForm.allTextStrings.Project_ProjectNameAlreadyExists;
                    break;
                case ErrorState.DocNameAlreadyExists:
                    stringToWrite = mainMenuForm.allTextStrings.Documentation_DocumentationNAmeAlreadyExists;
                    break;
                case ErrorState.NoFilesFound:
                    stringToWrite = mainMenuForm.allTextStrings.Project_NoProjectFound;
                    break;
                case ErrorState.NoConnectionToDPOffice:
                    // The office name comes from the untranslated string table, so that part stays
                    // the same in every language.
                    stringToWrite = mainMenuForm.allTextStrings.Project_None + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice;
                    break;
                case ErrorState.NoUSBAttached:
                    stringToWrite = mainMenuForm.allTextStrings.ProgramSettings_USBHardDiskNotDetectedText;
                    break;
                case ErrorState.EncodingOfLandXMLfileNotSupported:
                    stringToWrite = mainMenuForm.allTextStrings.Project_UnsupportedXMLFileEncoding;
                    break;
                case ErrorState.SomeThingWrongWithProjectFile:
                    stringToWrite = mainMenuForm.allTextStrings.Project_ZalriViaCouldNotReadFile;
                    break;
                case ErrorState.NoTrianglesOrLineInfoFound:
                    stringToWrite = mainMenuForm.allTextStrings.Project_NoTrianglesFoundWhenImporting + " " + mainMenuForm.allTextStrings.Navigation_Or + "\n" + mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap;
                    break;
                case ErrorState.NoTrianglesAndNoLinesListed:
                    stringToWrite = mainMenuForm.allTextStrings.Project_NoTrianglesFoundWhenImporting + " " + mainMenuForm.allTextStrings.Navigation_Or + "\n" + mainMenuForm.allTextStrings.Project_LineSorted;
                    break;
                case ErrorState.NotATriangleFile:
                    stringToWrite = mainMenuForm.allTextStrings.Project_NoTrianglesFoundWhenImporting;
                    break;                
                case ErrorState.CoordinateCanNotBeTheSame:
                    stringToWrite = mainMenuForm.allTextStrings.Project_CoordinateCanNotBeTheSameASOther;
                    break;
                case ErrorState.DistanceTooLong:
                    stringToWrite = mainMenuForm.allTextStrings.Project_DistanceBetweenCoordinatesToLong;
                    break;
                case ErrorState.InsertCoordinator:
                    stringToWrite = mainMenuForm.allTextStrings.License_InsertCoordinator;
                    break;
                case ErrorState.NMEAMUSTGIVELATLONG:
                    stringToWrite = mainMenuForm.allTextStrings.GPS_THEGPSMustGiveLatLong;
                    break;
                case ErrorState.NoNewJoysticksFound:
                    break;
                case ErrorState.StartupCheckSensors:
                    stringToWrite = mainMenuForm.allTextStrings.Sensor_StartUpVerification;
                    break;
                case ErrorState.NoRTKFIX:
                    // Fix quality is read from gpsInformation when the form is built and turned
                    // into text, so the message shows the quality current at that moment.
                    stringToWrite = mainMenuForm.allTextStrings.GPS_FixQuality + " " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality);
                    break;
            }

            // ServiceProviderNotRecognised already placed toAdd inside its text, so it is skipped
            // here to avoid showing it twice. Every other state gets a newline plus toAdd, which
            // is only a trailing newline when toAdd is empty.
            if (errorState != ErrorState.ServiceProviderNotRecognised)
            {
                stringToWrite = stringToWrite + "\n" + toAdd;
            }

            // Paints the finished message onto the form's graphics.
            mainMenuForm.gmc.drawStringMet.ErrorWindowText(stringToWrite, Graphics_ZalriViaForm, mainMenuForm);

            // The OK button is wired to BackButton_Pressed here, and DisposeAndClose removes that
            // handler again.
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += BackButton_Pressed;
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Any exception while restoring the calling form is caught and ignored, so this form
            // is still closed afterwards.
            try
            {
                this.zalriViaForm.Visible = true;
                this.zalriViaForm.Enabled = true;
                this.zalriViaForm.Activate();
            }
            catch
            {
            }
            DisposeAndClose();            
        }

        /// <summary>
        /// Unhooks the OK handler before disposing the button, disposes the drawing picture box,
        /// then hands the form to UseFulDisposeMethods.CloseAndDispose. The null checks allow this
        /// to run even if construction stopped before the button was made.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (OKButton != null)
            {
                OKButton.Pressed -= BackButton_Pressed;
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// components is never assigned in this class, so in practice only the base disposal does
        /// any work here.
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
        /// Sets only DPI scaling, scrolling and a 638 by 455 client size; all visible content is
        /// added later by AddControlsAndCreateObjects.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
    }
}
