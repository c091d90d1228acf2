/*
 * Collects the name for a new vertical adjustment with an on-screen keyboard, as one step of a
 * wizard. Next does nothing with an empty name, apart from re-enabling the form. A name equal to
 * an existing vertical adjustment name opens an error form. Any other name opens
 * VerticalAdjustmentValuesForm with new, empty parameters and the typed name, then closes this
 * form. Back returns to VerticalAdjustmentForm. DisposeAndClose detaches both button handlers
 * before it disposes the buttons and the keyboard.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using OpenNETCF.Drawing;
using Microsoft.Win32;
using System.Resources;
using TalraZo.Serialization;

using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Maths;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ExcavatorClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.ProjectClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PositionTransformation;
using ZalriVia.MainMenu.MachineTypesInformation;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.TimeAndPlace;
using ZalriVia.MainMenu.Settings.Language;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.BaseReceiver;
using ZalriVia.MainMenu.Settings.RoverReceiver;
using ZalriVia.MainMenu.Settings.ConnectionSettings;
using ZalriVia.MainMenu.Settings.ElectronicCompass;
using ZalriVia.MainMenu.Settings.HellenSideBar;
using ZalriVia.MainMenu.Settings.MiniScanner;
using ZalriVia.MainMenu.Settings.ExposedAntennas;
using ZalriVia.MainMenu.Settings.TrimFactors;
using ZalriVia.MainMenu.Settings.VerticalDistanceFromHydraulics;
using ZalriVia.MainMenu.Settings.NewSensorWizard;
using ZalriVia.MainMenu.ProjectJobs;
using ZalriVia.MainMenu.Settings.LineMapLanguageAndUnits;
using ZalriVia.MainMenu.Settings.ReceiverSettings;
using ZalriVia.MainMenu.Files;
using ZalriVia.MainMenu.HelpFormsAndWarningsFormsEtc;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.IOWithOtherComputers;
using ZalriVia.MainMenu.GoTo.HeightFromGuidingPlane;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.LockGPS;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class VerticalAdjustmentNameForm: ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		/// <summary>
		/// On-screen keyboard whose Text is the candidate name checked in NextButton_Pressed.
		/// </summary>
		private KeyBoard keyBoard;
        #endregion

        #region Constructors and Destructor
        internal VerticalAdjustmentNameForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
            // Runs only after mainMenuForm is set, because setup draws the tracking text and
            // builds the keyboard and buttons through it.
            AddControlsAndCreateObjects();
            
        }
        

		#endregion

        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            #region windowMet
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            #region ZalriVia Tracking
            mainMenuForm.gmc.drawStringMet.DrawFormTracking
            (
            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
            Graphics_ZalriViaForm,
            mainMenuForm
            );
            #endregion
            #endregion
            #region keyboard
            // Created before the buttons, and the Next button is obtained from the
            // keyboard-specific helper.
            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm,
                KeyBoard.TypeOfKeyBoard.Regular);
            
            #endregion
            #region ButtonSettings
            // Wizard-style back and next buttons are used here rather than the regular ones used
            // on the other edit screens.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            #endregion
        }
        #endregion

        #region NextButtonPressed
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // Disables the form so repeated presses are not acted on while the next form is being
            // built. The empty-name branch turns it back on.
            this.Enabled = false;
            // An empty name is rejected without a message. A name made only of spaces is not empty
            // and goes on to the duplicate check.
            if (
                    keyBoard.Text !=  ""
                )
            {
                //Check if name already taken
                string[] sVAAliases = mainMenuForm.ex.GetAllVerticalAdjustmentNames();
                // Exact match using string ==, which is case-sensitive and ordinal. For example,
                // with an existing name "Site", the name "site" is accepted and only "Site" is
                // refused.
                bool bNameAlreadyExists = false;

                for (int i = 0; i < sVAAliases.Length; i++)
                {
                    if (keyBoard.Text == sVAAliases[i])
                    {
                        bNameAlreadyExists = true;
                        break;
                    }
                }
                if (bNameAlreadyExists)
                {
                    // The error form gets this form as its owner, and the handler returns, so this
                    // form stays open instead of moving on.
                    new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                    return;
                }
                // A new VerticalAdjustmentParameters object, the value true and the typed name are
                // handed on, and the values form starts at OriginNorth. Nothing is saved at this
                // step.
                new VerticalAdjustmentValuesForm(
                    mainMenuForm
                    , new VerticalAdjustmentParameters()
                    , true
                    , VerticalAdjustmentValuesForm.ValueToSet.OriginNorth
                    , keyBoard.Text) { Visible = true }.Activate();
                // This form is closed only after the values form has been shown and activated.
                DisposeAndClose();
            }
            else
            {
                this.Enabled = true;
            }
        }
        #endregion

        #region BackButtonPressed
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Goes back to the vertical adjustment list, shown before this form is disposed.
            new VerticalAdjustmentForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }
        #endregion
        /// <summary>
        /// Removes the handlers first, then disposes the buttons and the keyboard, each under a
        /// null check, and finally closes through the shared helper.
        /// </summary>
        internal override void DisposeAndClose()
        {
            #region EventHandlers
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            #endregion
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
