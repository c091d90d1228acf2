/*
 * Walks the user through choosing a differential correction source and entering its caster
 * credentials, then starts an NTRIP client and saves the result as the Localizer navigation setup.
 * One form class serves three steps, chosen by the wizard field: empty shows the source list, and
 * username or password shows a keyboard. Each step creates a new instance through the second
 * constructor, passes the credentials and the chosen source along, and disposes itself. The
 * password step stops and restarts the rover's NTRIP client and waits on a thread-pool poll. On a
 * Stopped status it writes the caster, the navigation setup and the cellular settings, then opens
 * LocalizerForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Structs;
using ZalriVia.GnssPositioning;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Rtcm3;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// This is the form for the choice of correction sources.
    /// </summary>
    public class CorrectionSourcesForm : ZalriViaForm
    {
        #region Member Variables
        private TorlaLin.Controls.PictureBoxButton BackButton;

        private OneColumnListBox listBox;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Sources shown in list mode. Only the first constructor sets this, so it is null in the
        /// keyboard steps.
        /// </summary>
        private DifferentialCorrectionSourceCollection differentialCorrectionSources;
        /// <summary>
        /// Caster credentials and connection fields carried from step to step. Host, port and mount
        /// point are filled in only at the password step.
        /// </summary>
        private CellularSettingsStruct cellSettings;
        /// <summary>
        /// Step selector: empty means the source list, and username or password (compared
        /// case-insensitively) means a keyboard step.
        /// </summary>
        private string wizard = string.Empty;
        /// <summary>
        /// Created only in the keyboard steps. Its Text is the value taken when Next is pressed.
        /// </summary>
        private KeyBoard keyboard;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Source chosen in list mode. Its Uri supplies the host, port and mount point at the
        /// password step.
        /// </summary>
        private DifferentialCorrectionSource differentialCorrectionSource;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="mainMenuFormIncoming">MainMenuForm reference.</param>
        /// <param name="differentialCorrectionSourceCollection">The correction sources to choose from.</param>
        public CorrectionSourcesForm(
            MainMenuForm mainMenuFormIncoming,
            DifferentialCorrectionSourceCollection differentialCorrectionSourceCollection)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            differentialCorrectionSources = differentialCorrectionSourceCollection;
            // Credentials are prefilled from the Localizer cellular settings only when both the
            // user name and the password there are non-null. Otherwise the fallback below is
            // tried.
            var test = mainMenuForm.ex.ReadCelluarSettings("Localizer");
            if (test.Mountpoint_UserName != null && test.Mountpoint_Password != null)
            {
                cellSettings.Mountpoint_Password = test.Mountpoint_Password;
                cellSettings.Mountpoint_UserName = test.Mountpoint_UserName;
            }
            else
            {
                string currentNavigationSetup = mainMenuForm.ex.ReadCurrentNavigationSetup();
                // The fallback reads the settings of the current navigation setup, is skipped when
                // that setup is Localizer itself, and is used only if its MountPoint is non-null.
                // If neither source applies, the credentials stay unset.
                if(currentNavigationSetup != "Localizer")
                {
                    var test2 = mainMenuForm.ex.ReadCelluarSettings(currentNavigationSetup);
                    if (test2.MountPoint != null)
                    {
                        cellSettings.Mountpoint_Password = test2.Mountpoint_Password;
                        cellSettings.Mountpoint_UserName = test2.Mountpoint_UserName;
                    }
                }
            }
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Second constructor. Used if the construction of the localizer involves cellular connection.
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="cellSettings"></param>
        /// <param name="wizard"></param>
        public CorrectionSourcesForm(MainMenuForm mainMenuFormIncoming, CellularSettingsStruct cellSettings, string wizard, DifferentialCorrectionSource differentialCorrectionSource)
        {
            // differentialCorrectionSources stays null here, which suits the keyboard steps
            // because they never read it.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.cellSettings = cellSettings;
            this.wizard = wizard;
            this.differentialCorrectionSource = differentialCorrectionSource;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region Create form controls/objects
        /// <summary>
        /// Create all controls and objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Standard window settings
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Draw current machine
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                // Back button
                if (string.IsNullOrEmpty(wizard))
                {
                    // List mode builds Back, Use and the source list. Keyboard mode builds the
                    // keyboard with Next and Back instead, so Use and listBox stay null there.
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #region Use button

                    UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                    UseButton.Pressed += new EventHandler(UseButton_Pressed);
                    #endregion
                    // Create project list box with heading
                    listBox = new OneColumnListBox(
                        this,
                        mainMenuForm.allTextStrings.GPS_TypeOfCorrection,
                        string.Empty,
                        mainMenuForm);
                    listBox.ChosenItem = 0;

                    #region Port

                    // Add names

                    if (differentialCorrectionSources.Count > 0)
                    {
                        // Rows follow the collection's order, one per source name.
                        // UseButton_Pressed maps the selected text back to a source by that name.
                        foreach (DifferentialCorrectionSource differentialCorrectionSource in differentialCorrectionSources)
                        {
                            listBox.AddItem(differentialCorrectionSource.Name);
                        }
                        // Both branches select ChosenItem, which was set to 0 above.
                        listBox.SelectedIndex = listBox.ChosenItem;
                    }
                    else
                    {
                        listBox.SelectedIndex = listBox.ChosenItem;
                    }

                    listBox.DrawListBox();
                    #endregion
                }
                else
                {
                    #region keyboard edit
                    string header = string.Empty;
                    // The keyboard header shows the stored value when there is one, and otherwise
                    // a caption built from two text strings. Any other wizard value leaves the
                    // header empty.
                    switch (wizard.ToLower())
                    {
                        case "username":
                            if (cellSettings.Mountpoint_UserName != null)
                            {
                                header = cellSettings.Mountpoint_UserName;
                            }
                            else
                            {
                                header = mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_UserName;
                            }

                            break;

                        case "password":
                            if (cellSettings.Mountpoint_Password != null)
                            {
                                header = cellSettings.Mountpoint_Password;
                            }
                            else
                            {
                                header = mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_Password;
                            }
                            break;
                    }

                    // The PasswordEtc keyboard type is used for both the user name step and the
                    // password step.
                    keyboard = new KeyBoard(
                        this,
                        header,
                        mainMenuForm,
                        KeyBoard.TypeOfKeyBoard.PasswordEtc);

                    // "Next" button
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    // "Back" button
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion
                }
            }
            catch (OutOfMemoryException)
            {
                // Do nothing
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Moves the keyboard flow forward. The username step saves the typed name and opens the
        /// password step. The password step builds the connection and tries it. Any other step
        /// value returns to LocalizerForm. Any exception is written to the console and the form
        /// stays as it is.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            try
            {

                if (wizard.ToLower() == "username")
                {
                    cellSettings.Mountpoint_UserName = keyboard.Text;

                    // The next step receives cellSettings with the user name filled in, plus the
                    // same chosen source.
                    CorrectionSourcesForm form = new CorrectionSourcesForm(mainMenuForm, cellSettings, "password", this.differentialCorrectionSource);
                    form.Visible = true;

                    // Activate the active form again
                    form.Activate();

                    // Close the Settings form
                    DisposeAndClose();
                }
                else if (wizard.ToLower() == "password")
                {
                    cellSettings.Mountpoint_Password = keyboard.Text;
                    // CasterName and the signal type are fixed here. The connection fields all
                    // come from the chosen source's Uri.
                    cellSettings.CasterName = "Localizer";
                    cellSettings.correctionSignal = CorrectionSignal.RTCM_V3;
                    cellSettings.IpAdress = differentialCorrectionSource.Uri.Host;
                    cellSettings.Port = differentialCorrectionSource.Uri.Port.ToString();
                    // Slashes are removed from the path to form the mount point. For example, an
                    // AbsolutePath of /ABC gives ABC, and /A/B gives AB.
                    cellSettings.MountPoint = differentialCorrectionSource.Uri.AbsolutePath.Replace("/", "");
                    // Any existing Localizer setup, matched case-insensitively, is deleted before
                    // CreateNewNavigationSetup recreates it below.
                    if (mainMenuForm.ex.GetAllNavigationSetupNames().Any(x => x.ToLower() == "Localizer".ToLower()))
                    {
                        mainMenuForm.ex.DeleteNavigationSetup("Localizer", mainMenuForm);
                    }
                    // The decoder is set from the correction signal just fixed to RTCM_V3.
                    mainMenuForm.GnssController.rover.SetGnssDifferentialCorrectionsDecoder(UsefulEnumConverter.GetCorrSignal(cellSettings.correctionSignal));
                    // The port makes a round trip through a string. It came from Uri.Port, so
                    // int.Parse receives a number here.
                    NtripClientParameters ntripClientParameters = new NtripClientParameters(cellSettings.IpAdress, int.Parse(cellSettings.Port), cellSettings.MountPoint, cellSettings.Mountpoint_UserName, cellSettings.Mountpoint_Password);
                    // --- Stop NTRIP-client
                    mainMenuForm.GnssController.rover.NtripClientStop();
                    // Check if differential correction source (caster) uses transformation parameters
                    foreach (var cs in mainMenuForm.localization.DifferentialCorrectionSources)
                    {
                        // Find the div.cor.sourse with the same URI to get and read the Transformation parameter that defines
                        // if the div.cor.source is using transformation parameters for the conversion
                        if(cs.Uri == ntripClientParameters.Uri)
                        {
                            if (cs.Transformation)
                            {
                                // The controller is given a lambda rather than a position value,
                                // so it reads mainMenuForm.gnssPosition each time it calls it.
                                mainMenuForm.transformationMessagesController = new TransformationMessagesController(
                                    mainMenuForm.localization,
                                    mainMenuForm.GnssController.rover,
                                    () => mainMenuForm.gnssPosition,
                                    ntripClientParameters.Uri);
                            }
                            // Only the first source whose Uri matches is checked. When no source
                            // matches, no controller is created.
                            break;
                        }
                    }
                    // The client is started before the poll is queued, so StartNtrip polls the
                    // status of this run.
                    mainMenuForm.GnssController.rover.NtripClientRun(ntripClientParameters);
                    // StartNtrip runs on a thread-pool thread and ends the wait started on the
                    // next line by calling StopWait.
                    ThreadPool.QueueUserWorkItem(this.StartNtrip);
                    StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_MountPoint);
                    // The status is read once, after StartWait returns. Stopped is handled as the
                    // success path here, matching the success flag that StartNtrip passes to
                    // StopWait.
                    switch (mainMenuForm.GnssController.rover.NtripClientStatus)
                    {
                        case NtripClientStatus.Stopped:
                            // The caster list is copied, only the first entry named Localizer is
                            // removed, and a new Localizer entry built from the source's host and
                            // port is appended before the list is written back.
                            List<NTRIPCasterStruct> castersListCopy = new List<NTRIPCasterStruct>(mainMenuForm.ex.ReadCasters());
                            for (int k = 0; k < castersListCopy.Count; k++)
                            {
                                if (castersListCopy[k].sName == "Localizer")
                                {
                                    castersListCopy.RemoveAt(k);
                                    break;
                                }
                            }
                            castersListCopy.Add(new NTRIPCasterStruct("Localizer", differentialCorrectionSource.Uri.Host, differentialCorrectionSource.Uri.Port));
                            mainMenuForm.ex.WriteCasters(castersListCopy.ToArray());
                            // The navigation setup is recreated under the Localizer name with the
                            // CPOS source type, and its cellular settings are then written under
                            // the same name.
                            mainMenuForm.ex.CreateNewNavigationSetup("Localizer", ZalriVia.Enums.CorrectionSignalSource.CPOS, mainMenuForm);
                            mainMenuForm.ex.WriteCelluarSettings("Localizer", cellSettings);
                            // The serial port and NMEA output are set up only on this success
                            // path.
                            mainMenuForm.gpsInformation.SetupSerialPort(mainMenuForm.GnssController.rover.GnssDataOutputPort);
                            mainMenuForm.GnssController.EnableNMEAOutput();


                            LocalizerForm form = new LocalizerForm(mainMenuForm);
                            form.Visible = true;

                            // Activate the active form again
                            form.Activate();

                            // Close the Settings form
                            DisposeAndClose();
                            break;
                            
                        // On an error status, the error form opens with this form passed to it,
                        // and this form is hidden rather than disposed.
                        case NtripClientStatus.AuthenticationError:
                            new GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid) { Visible = true }.Activate();
                            this.Visible = false;

                            break;
                        default:
                            new GeneralErrorForm(this, ErrorState.UnknownError) { Visible = true }.Activate();
                            this.Visible = false;

                            break;
                    }
                }
                else
                {
                    LocalizerForm form = new LocalizerForm(mainMenuForm);
                    form.Visible = true;

                    // Activate the active form again
                    form.Activate();

                    // Close the Settings form
                    DisposeAndClose();
                }
            }
            catch (Exception ex)
            {
                // An exception from any of the steps above is only written to the console. No form
                // is opened or closed.
                Console.Write(ex);
            }

        }

        /// <summary>
        /// Runs on the thread-pool thread queued by NextButton_Pressed. After the poll loop it
        /// always calls StopWait, passing true only when the status is Stopped, together with a
        /// caster OK caption.
        /// </summary>
        public void StartNtrip(object stateInfo)
        {
            int i = 0;
            // Polls once a second for at most 60 seconds. Before 20 polls, a Connecting
            // status keeps it waiting even if NTRIPACCESSFINISHED reports that status as finished.
            // From 20 polls on, only an unfinished status keeps it going.
            while ((!UsefulBoolMethods.NTRIPACCESSFINISHED(mainMenuForm.GnssController.rover.NtripClientStatus) && i < 60) || (mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.Connecting && i < 20))
            {
                i++;
                System.Threading.Thread.Sleep(1000);
            }
            StopWait(
                mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.Stopped,
                mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_OK);

        }
        /// <summary>
        /// In list mode, picks the first source whose Name equals the selected row text and starts
        /// the username step with it. FirstOrDefault gives null if no source has that name.
        /// </summary>
        private void UseButton_Pressed(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(wizard))
            {
                DifferentialCorrectionSource differentialCorrectionSource =
                    differentialCorrectionSources
                        .Where(x => x.Name == listBox.SelectedItemName)
                        .FirstOrDefault();
                CorrectionSourcesForm form = new CorrectionSourcesForm(
                    mainMenuForm,
                    cellSettings,
                    "username",
                    differentialCorrectionSource);
                form.Visible = true;

                // Activate the active form again
                form.Activate();

                // Close the Settings form
                DisposeAndClose();
            }
            else
            {
                LocalizerForm form = new LocalizerForm(mainMenuForm);
                form.Visible = true;

                // Activate the active form again
                form.Activate();

                // Close the Settings form
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Back button Pressed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back leads to LocalizationsForm from every step, so credentials typed in the
            // keyboard steps are not saved.
            LocalizationsForm form = new LocalizationsForm(mainMenuForm);
            form.Visible = true;

            // Activate the active form again
            form.Activate();

            // Close the Settings form
            DisposeAndClose();
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Dispose buttons
            if (BackButton != null)
                BackButton.Dispose();

            if (UseButton != null)
                UseButton.Dispose();

            if (listBox != null)
                listBox.Dispose();
            // The controls held in these fields are disposed before the form itself is closed and
            // disposed.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Dispose method for the component.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CorrectionSourcesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CorrectionSourcesForm";
            this.Text = "CorrectionSourcesForm";
            this.ResumeLayout(false);
        }
        #endregion		
    }
}
