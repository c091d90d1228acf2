/*
 * Lets the user enter a radio frequency in MHz on a calculator, turns it into a nine-digit
 * integer, appends it to the stored radio channels and moves on to a connection settings form. The
 * fromVeltebexSetup flag decides whether the rover's UHF limits are read and checked, and which of
 * two follow-on forms is opened after saving or going back. The setup name, selected index, wizard
 * flag, settings struct and digging-warnings flag are only forwarded to that next form. Back opens
 * the same follow-on form without writing a channel; in the non-Veltebex case the last constructor
 * argument is true after a save and false after Back.
 */
#region Using Directives

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Text;

using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Text;
using ZalriVia.Enums;
#endregion

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class NewFrequencyForm : ZalriViaForm
    {
        #region Define variables

        /// <summary>
        /// Left unset when fromVeltebexSetup is true, so the range check below must never run on that
        /// path.
        /// </summary>
        UhfRadioCapabilities radioCapabilities; 

        /// <summary>
        /// Back leaves without saving; Save validates the calculator value and, if accepted, stores
        /// it.
        /// </summary>
        PictureBoxButton BackButton;
        PictureBoxButton SaveButton;

        Calculator calculator;

        CorrectionSignalSource cposOrBase;
        /// <summary>
        /// Forwarded unchanged, with the next four fields, to whichever follow-on form is opened.
        /// </summary>
        string sNavigationSetupName;
        bool bWizard;
        BaszenlaLorSettingsStruct baszenlaLorSettings;

        bool bFromDiggingWarningsForm;
        int iSelectedIndexToReturn;

        private bool fromVeltebexSetup;

        #endregion

        #region Form event methods

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " NewFrequencyForm";
            this.Text = " NewFrequencyForm";
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// fromVeltebexSetup must be assigned before AddControlsAndCreateObjects runs, because that
        /// method reads it to decide whether to load the radio limits.
        /// </summary>
        internal NewFrequencyForm(
            MainMenuForm mainMenuFormIncoming,
            string sSelectNameIncong,
            
            int iSelectedIndexIncoming, 
            CorrectionSignalSource cposOrBaseIncoming,
            bool bWizardIncoming,
            BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming,
            bool bFromDiggingWarningsFormIncoming,
            bool fromVeltebexSetup)
            : base()
        {
            InitializeComponent();

            bWizard = bWizardIncoming;

            this.fromVeltebexSetup = fromVeltebexSetup;

            iSelectedIndexToReturn = iSelectedIndexIncoming;

            mainMenuForm = mainMenuFormIncoming;

            sNavigationSetupName = sSelectNameIncong;
            cposOrBase = cposOrBaseIncoming;

            baszenlaLorSettings = baszenlaLorSettingsIncoming;

            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            AddControlsAndCreateObjects();
        }

        #region Update screen

        public override void AddControlsAndCreateObjects()
        {
            // On the fromVeltebexSetup path the rover's radio limits are never read, and saving skips
            // the min/max check.
            if (!fromVeltebexSetup)
            {
                radioCapabilities = 
                    mainMenuForm.GnssController.rover.UhfRadioCapabilities;
            }
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                Graphics_ZalriViaForm, mainMenuForm);

            // The heading names the unit, so values typed into the calculator are read as MHz.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(
                mainMenuForm.allTextStrings.GPS_Frequency + "(" + AllTextStrings_NotNeedingTranslation.MegaHertz + ")",
                Graphics_ZalriViaForm);

            //
            //Back button
            //
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //
            //Save button
            //
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            //
            //Calculator
            //
            calculator = mainMenuForm.gmc.calculatorMet.GetFrequencyInMhzCalculator(this);
        }

        /// <summary>
        /// The form is disabled at the start; only the out-of-range branch turns it back on so the
        /// user can try another value.
        /// </summary>
        void SaveButton_Pressed(object sender, EventArgs e)
        {                
            Enabled = false;
            string sNewFrequency = calculator.Text;
            //e.g. 430.012 is transformed to 430012000, which is 9 digits

            sNewFrequency = sNewFrequency.Replace(".", "").Replace(",", "");

            // Pads on the right, e.g. 430.5 becomes 4305 and then 430500000.
            while (sNewFrequency.Length < 9)
            { sNewFrequency += "0"; }

            // Values with more than nine digits after removing separators, e.g. 430.0125001 giving
            // 4300125001, fall through to the error form.
            if (sNewFrequency.Length == 9)
            {
                long lNewFreq = Convert.ToInt64(sNewFrequency);
                if (fromVeltebexSetup)
                {
                    FrequencyApproved(lNewFreq);
                }
                else
                {
                    // Both bounds are inclusive, so a value equal to MinFrequency or MaxFrequency
                    // is accepted.
                    if (lNewFreq <= radioCapabilities.MaxFrequency &&
                        lNewFreq >= radioCapabilities.MinFrequency)
                    {
                        FrequencyApproved(lNewFreq);
                    }
                    else
                    {
                        // Builds a message showing the rejected value followed by the allowed
                        // lower and upper bounds, each formatted with GetMhz and the MHz unit.
                        StringBuilder sb = new StringBuilder();

                        sb.Append(mainMenuForm.allTextStrings.GPS_Frequency);
                        sb.Append(" = ");
                        sb.Append(UsefulStringMethods.GetMhz(lNewFreq.ToString()));
                        sb.Append(AllTextStrings_NotNeedingTranslation.MegaHertz);
                        sb.Append(" ");
                        sb.Append(mainMenuForm.allTextStrings.Navigation_NotAValidFirstPart.ToLower());
                        sb.Append(" ");
                        sb.Append(mainMenuForm.allTextStrings.Navigation_NotAValidSecondPart.ToLower());
                        sb.Append("\n\n");
                        sb.Append(mainMenuForm.allTextStrings.GPS_Frequency);
                        sb.Append(" >= ");
                        sb.Append(UsefulStringMethods.GetMhz(radioCapabilities.MinFrequency.ToString()));
                        sb.Append(AllTextStrings_NotNeedingTranslation.MegaHertz);
                        sb.Append("\n");
                        sb.Append(mainMenuForm.allTextStrings.GPS_Frequency);

                        sb.Append(" <= ");
                        sb.Append(UsefulStringMethods.GetMhz(radioCapabilities.MaxFrequency.ToString()));
                        sb.Append(AllTextStrings_NotNeedingTranslation.MegaHertz);

                        MessageBoxDP messDP = new MessageBoxDP(mainMenuForm, sb.ToString(), MessageBoxDP.Buttons.OK);
                        messDP.ShowDialog();

                        // Re-enabled only here so the user can correct the value after dismissing
                        // the message.
                        Enabled = true;

                    }
                }

            }
            else
            {
                // Shown for input that is longer than nine digits once separators are removed.
                GeneralErrorForm error = new GeneralErrorForm(this, ErrorState.NotValid);
                error.Visible = true;
                error.Activate();                
            }        
        }

        /// <summary>
        /// Reads the stored channel list, expands it with the new value and writes the whole list
        /// back, then opens the follow-on form and closes this one.
        /// </summary>
        private void FrequencyApproved(long newFrequency)
        {
            long[] lNoPairs = mainMenuForm.ex.ReadRadioChannels();
            lNoPairs = UsefulArrayMethods.ExpandArray(lNoPairs, newFrequency);
            mainMenuForm.ex.WriteRadioChannels(lNoPairs);
           
                
            // The Veltebex path opens the plain settings form; the other path opens the GNSS
            // variant with true as its last argument.
            if (fromVeltebexSetup)
            {
                NewPositionSystem.SetConnectToBaszenlaLorSettingsForm setconnectToBaszenlaLorSettingsForm =
                    new NewPositionSystem.SetConnectToBaszenlaLorSettingsForm(
                        mainMenuForm,
                        sNavigationSetupName,
                        iSelectedIndexToReturn, bWizard, baszenlaLorSettings,
                        bFromDiggingWarningsForm);
                setconnectToBaszenlaLorSettingsForm.Visible = true;
                setconnectToBaszenlaLorSettingsForm.Activate();
            }
            else
            {
                NewPositionSystem.SetConnectToZalriViaGNSSBaszenlaLorSettingsForm setConnectToBaszenlaLorSettingsForm =
                    new NewPositionSystem.SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(
                        mainMenuForm,
                        sNavigationSetupName,
                        iSelectedIndexToReturn,
                        bWizard,
                        baszenlaLorSettings,
                        bFromDiggingWarningsForm,
                        true);
                setConnectToBaszenlaLorSettingsForm.Visible = true;
                setConnectToBaszenlaLorSettingsForm.Activate();
            }

            // Closed only after the next form is shown, so there is always a visible form.
            DisposeAndClose();
        }

        /// <summary>
        /// Returns to the same form that saving would open, but writes no channel, and in the
        /// non-Veltebex case passes false as the last argument.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (fromVeltebexSetup)
            {
                NewPositionSystem.SetConnectToBaszenlaLorSettingsForm setconnectToBaszenlaLorSettingsForm =
                    new NewPositionSystem.SetConnectToBaszenlaLorSettingsForm(
                        mainMenuForm,
                        sNavigationSetupName,
                        iSelectedIndexToReturn, bWizard, baszenlaLorSettings,
                        bFromDiggingWarningsForm);
                setconnectToBaszenlaLorSettingsForm.Visible = true;
                setconnectToBaszenlaLorSettingsForm.Activate();
            }
            else
            {
                NewPositionSystem.SetConnectToZalriViaGNSSBaszenlaLorSettingsForm setConnectToBaszenlaLorSettingsForm =
                    new NewPositionSystem.SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(
                        mainMenuForm,
                        sNavigationSetupName,
                        iSelectedIndexToReturn,
                        bWizard,
                        baszenlaLorSettings,
                        bFromDiggingWarningsForm,
                        false);
                setConnectToBaszenlaLorSettingsForm.Visible = true;
                setConnectToBaszenlaLorSettingsForm.Activate();
            }


            DisposeAndClose();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Each control is null-checked, so this also works if it runs before every control was
        /// created.
        /// </summary>
        public override void DisposeAndClose()
        {
            //
            //BackButton
            //
            if (BackButton != null) 
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            //
            //SaveButton
            //
            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (SaveButton != null) { SaveButton.Dispose(); }

            if (calculator != null) { calculator.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion



    }
}
