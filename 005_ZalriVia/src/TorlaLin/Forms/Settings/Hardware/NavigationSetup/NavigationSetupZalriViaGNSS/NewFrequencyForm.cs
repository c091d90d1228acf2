/*
 * Asks for a radio frequency on an on-screen calculator and normalises the typed text to a
 * nine-digit integer. An approved value is added to the radio channel list, which is read from and
 * written back through mainMenuForm.ex. AddControlsAndCreateObjects must run before any button
 * press, because it creates the calculator that Save reads and, outside the Veltebex path, loads
 * the rover limits. A rejected value shows either a message with the allowed range or a general
 * error form. Save and Back both open a base station settings form and then close this one.
 */
using System;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Text;
using ZalriVia.Enums;
using ZalriVia.Structs;

using ZalriVia.Forms.Settings.Hardware.NavigationSetup.NavigationSetup_ZalriViaGNSS;

using ZalriVia.Forms.Settings.Hardware.GPS.EnterPositionSystemForms.ZalriViaGnss;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
    public partial class NewFrequencyForm : ZalriViaForm
    {
        /// <summary>
        /// Assigned only when fromVeltebexSetup is false; otherwise it stays unset.
        /// </summary>
        ZalriVia.GnssPositioning.UhfRadioCapabilities radioCapabilities;

        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton SaveButton;

        /// <summary>
        /// Frequency-in-MHz calculator whose Text is parsed by SaveButton_Pressed.
        /// </summary>
        Calculator calculator;

        private CorrectionSignalSource _correctionSignalSource;
        private string sNavigationSetupName;

        private bool bWizard;

        private bool fromVeltebexSetup;

        /// <summary>
        /// Passed unchanged to whichever settings form opens next, together with the name, index
        /// and digging-warnings flag.
        /// </summary>
        Structs.BaszenlaLorSettingsStruct baszenlaLorSettings;
        bool bFromDiggingWarningsForm;

        int iSelectedIndexToReturn;

        /// <summary>
        /// Asks for a new radio frequency in MHz and checks it against the rover radio's range. An
        /// accepted value is appended to the stored radio channels. With fromVeltebexSetup the range
        /// check is skipped, and both Save and Back return to the generic base station settings
        /// form.
        /// </summary>
        public NewFrequencyForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CorrectionSignalSource correctionSignalSourceIncoming, bool bWizardIncoming, Structs.BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming,bool fromVeltebexSetup)
        {

            InitializeComponent();
            
            this.bWizard = bWizardIncoming;
            this.fromVeltebexSetup = fromVeltebexSetup;

            this.iSelectedIndexToReturn = iSelectedIndexIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.sNavigationSetupName = sSelectNameIncong;
            this._correctionSignalSource = correctionSignalSourceIncoming;

            this.baszenlaLorSettings = baszenlaLorSettingsIncoming;
            this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
        
           // The range check in SaveButton_Pressed depends on this being read whenever
           // fromVeltebexSetup is false.
           if(!fromVeltebexSetup)
           {
            radioCapabilities = mainMenuForm.GnssController.rover.UhfRadioCapabilities;
           }

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            //Title
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_Frequency + "(" +AllTextStrings_NotNeedingTranslation.MegaHertz + ")", this.Graphics_ZalriViaForm);

            //Buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += SaveButton_Pressed;

            calculator = mainMenuForm.gmc.calculatorMet.GetFrequencyInMhzCalculator(this);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            // Disabled while the value is checked. Only the out-of-range branch re-enables it,
            // after its message box closes.
            this.Enabled = false;
            //Check if frequency is accepted

            string sFrequency = calculator.Text;
            // Both separators are removed and the digits are right-padded with zeros to nine. The
            // separator's position is therefore not used: "433.5" and "43.35" both become
            // "433500000", that is 433500000.
            sFrequency = sFrequency.Replace(".", "").Replace(",", "");

            while (sFrequency.Length < 9)
            {
                sFrequency = sFrequency + "0";
            }

            // A value that still has more than nine digits after stripping goes to the general
            // error form instead.
            if (sFrequency.Length == 9)
            {
                long iFrequency = System.Convert.ToInt64(sFrequency);

                if(fromVeltebexSetup)
                {
                    FrequencyApproved((long) iFrequency);
                }
                else if (iFrequency <= radioCapabilities.MaxFrequency && iFrequency >= radioCapabilities.MinFrequency)
                {
                    // Both bounds are inclusive and come from the rover's UhfRadioCapabilities.
                    FrequencyApproved((long)iFrequency);
                }
                else 
                {
                    // The message states the entered value in MHz and that it is not valid, then
                    // gives the allowed minimum and maximum on separate lines.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    sb.Append(mainMenuForm.allTextStrings.GPS_Frequency);
                    sb.Append(" = ");
                    sb.Append( iFrequency.ToString().GetMhz());
                    sb.Append(AllTextStrings_NotNeedingTranslation.MegaHertz);
                    sb.Append(" ");

                    sb.Append(mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart.ToLower());

    
                    sb.Append(" ");

                    sb.Append(mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart.ToLower());

                    sb.Append("\n\n");

                    sb.Append(mainMenuForm.allTextStrings.GPS_Frequency);
                    sb.Append(" >= ");

                    sb.Append(radioCapabilities.MinFrequency.ToString().GetMhz());
                    sb.Append(AllTextStrings_NotNeedingTranslation.MegaHertz);

                    sb.Append("\n");

                    sb.Append(mainMenuForm.allTextStrings.GPS_Frequency);
                    sb.Append(" <= ");

                    sb.Append(radioCapabilities.MaxFrequency.ToString().GetMhz());
                    sb.Append(AllTextStrings_NotNeedingTranslation.MegaHertz);
          

                    // Shown modally, so the form is re-enabled only after the user dismisses it.
                    MessageBoxDP message = new MessageBoxDP(mainMenuForm, sb.ToString(),MessageBoxDP.Buttons.OK);
                    message.ShowDialog();

                    this.Enabled = true;
                }
            }
            else
            {
                // Reports NotValid for input too long to fit the nine-digit format.
                TorlaLin.Forms.Digging.Projects.GeneralErrorForm form = new Digging.Projects.GeneralErrorForm((ZalriViaForm)this, Enums.ErrorState.NotValid);
                form.Visible = true;
                form.Activate();
            }
        }

        /// <summary>
        /// Reads the whole channel list, extends it with the new value and writes the whole list
        /// back before leaving this form.
        /// </summary>
        private void FrequencyApproved(long newFrequency)
        {
            var radioChannels = mainMenuForm.ex.ReadRadioChannels();
            radioChannels = radioChannels.ExpandArray(newFrequency);
            mainMenuForm.ex.WriteRadioChannels(radioChannels);

            if(fromVeltebexSetup)
            {
                new TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms.SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm) { Visible = true }.Activate();
            }
            else
            {
                // Save passes true as the last argument to this form, while Back passes false.
                SetConnectToZalriViaGNSSBaszenlaLorSettingsForm combinedNavigationSetupForm = new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm,true);
                combinedNavigationSetupForm.Visible = true;
                combinedNavigationSetupForm.Activate();
            }

            DisposeAndClose();
        }


        /// <summary>
        /// Writes nothing. It only returns to the same settings form that Save would open.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (fromVeltebexSetup)
            {
                new TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms.SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm) { Visible = true }.Activate();
            }
            else
            {
                SetConnectToZalriViaGNSSBaszenlaLorSettingsForm combinedNavigationSetupForm = new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sNavigationSetupName, iSelectedIndexToReturn, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm,false);
                combinedNavigationSetupForm.Visible = true;
                combinedNavigationSetupForm.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Unhooks the Pressed handlers first, then disposes the picture box, buttons and
        /// calculator, and finally calls the shared close-and-dispose method.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            if (SaveButton != null) { SaveButton.Pressed -= SaveButton_Pressed; }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); } //picturebox is not handled in generic disposemethod 
            if (BackButton != null) { BackButton.Dispose(); } //picturebox is not handled in generic disposemethod 
            if (SaveButton != null) { SaveButton.Dispose(); } //picturebox is not handled in generic disposemethod 
            if (calculator != null) { calculator.Dispose(); } //picturebox is not handled in generic disposemethod 
            
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
