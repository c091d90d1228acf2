using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.LanguageTextStrings;
using ZalriVia.GraphicClasses.VariousForms;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// Wizard step that picks the serial port for a new or edited position system and passes the
    /// choice on, inside the position system struct, to the next step.
    /// </summary>
    internal class ComPortsUsedForm : GraphicClasses.VariousForms.PositionSystemSetupForm
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ComPortsUsedForm"/> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">instance of main menu form</param>
        /// <param name="windowComeFromIncoming">window were this function came from</param>
        /// <param name="iSummaryEnterSelectedIndexIncoming">selected index in the summary or enter window</param>
        /// <param name="posStructIncoming">struct holding all info needed for positionsystems</param>
        internal ComPortsUsedForm(MainMenuForm mainMenuFormIncoming,
            PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,
            int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.windowComeFrom = windowComeFromIncoming;
            this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            this.posStruct = posStructIncoming;
            //add controls and create objects
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region access variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private OneColumnListBox listbox;

        /// <summary>
        /// struct holding all info needed for positionsystems
        /// </summary>
        private PositionSystemStruct posStruct;
        #endregion

        #region InitializeComponent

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

        #region set methods

        /// <summary>
        /// Adds the controls and create objects.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // ReSharper disable once PossibleNullReferenceException
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // The origin of the window decides the button pair: wizard origins get wizard back and
            // next buttons, while summary and enter origins get a save button and a regular back
            // button.
            switch (this.windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    this.NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                    this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }
            // Both buttons are assigned in every WindowComeFrom case handled above, so these
            // subscriptions need them set; a new enum value must get a case there as well.
            this.BackButton.Pressed += BackButton_Pressed;
            this.NextButton.Pressed += NextButton_Pressed;

            //set header text in middle
            this.listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_ComPortsUsed, "", mainMenuForm);
            // Only one port is offered, so the list always has one item here and index 0 is a
            // valid selection.
            this.listbox.AddItem(mainMenuForm.allTextStrings.GPS_Com1);

            this.listbox.SelectedIndex = 0;
        }

        #endregion

        #region button methods

        /// <summary>
        /// Handles the Pressed event of the NextButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The empty-list branch stores an empty port name instead of reading a selection that
            // does not exist.
            if (this.listbox.NumberOfItems > 0)
            {
                this.posStruct.serialPortSettings.sComPortName = this.listbox.ItemName(this.listbox.SelectedIndex);
            }
            else
            {
                this.posStruct.serialPortSettings.sComPortName = "";
            }
            ZalriViaForm nextForm = new ZalriViaForm();
            // In Belrobex excavator mode the next form is always the Belrobex systems form, whatever
            // window this came from.
            if (this.mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Belrobex_Excavator)
            {
                nextForm = new Belrobex.BelrobexSystemsForm(this.mainMenuForm, this.iSummaryEnterSelectedIndex,
                    this.posStruct);
            }
            else
            {
                switch (this.windowComeFrom)
                {
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        nextForm = new SummaryForm(this.mainMenuForm, this.windowComeFrom, this.iSummaryEnterSelectedIndex,
                            this.posStruct);
                        break;
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        // In the wizard the next step is automatic detection, and the port choice
                        // stays only in the struct that is passed along.
                        nextForm = new AutomaticDetectionYesNoForm(this.mainMenuForm, this.windowComeFrom, this.iSummaryEnterSelectedIndex,
                            true, this.posStruct);
                        break;
                    // From the enter window the settings are stored at once, because the next form
                    // gets only the index and not the struct.
                    case WindowComeFrom.Enter:
                        //save Gps settings
                        this.mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(this.posStruct, this.mainMenuForm, 
                            false);
                        nextForm = new SerialPortSettingsForm(this.mainMenuForm, this.iSummaryEnterSelectedIndex);
                        break;
                    // An unhandled origin leaves the plain placeholder form created above as the
                    // next form.
                    default:
                        break;
                }
            }
            //create and show tellThingsHaveBeenChosenForm
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = 
                new TellThingsHaveBeenChosenForm(this, nextForm,
                    this.mainMenuForm, this.listbox.ItemName(this.listbox.SelectedIndex),
                    this.mainMenuForm.allTextStrings.Navigation_Choose);
                // This form is not closed here; the confirmation form gets this form and the next
                // form, and it handles the switch.
                tellThingsHaveBeenChosenForm.Visible = true;
                tellThingsHaveBeenChosenForm.Activate();
        }

        /// <summary>
        /// Handles the Pressed event of the BackButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back mirrors the Belrobex branch of next, so both directions return to the Belrobex
            // systems form.
            if (this.mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Belrobex_Excavator)
            {
                this.NextForm = new Belrobex.BelrobexSystemsForm(this.mainMenuForm, 
                    this.iSummaryEnterSelectedIndex, this.posStruct);
            }
            else
            {
                switch (this.windowComeFrom)
                {
                    case WindowComeFrom.Enter:
                        this.NextForm = new SerialPortSettingsForm(this.mainMenuForm, this.iSummaryEnterSelectedIndex);
                        break;
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        this.NextForm = new SummaryForm(this.mainMenuForm, this.windowComeFrom, this.iSummaryEnterSelectedIndex,
                            this.posStruct);
                        break;
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        // The previous wizard step depends on the brand: Alrinor came from the
                        // GPS/Glonass step, and every other brand came from the type selection
                        // step.
                        GPSBrand gpsBrand = this.posStruct.gpsBrand;
                        if (gpsBrand == GPSBrand.Alrinor)
                        {
                            this.NextForm = new GPSGlonassForm(this.mainMenuForm, this.windowComeFrom, this.iSummaryEnterSelectedIndex,
                                this.posStruct);
                        }
                        else
                        {
                            this.NextForm = new TypeOfPositionSystemForm(this.mainMenuForm, this.windowComeFrom, this.iSummaryEnterSelectedIndex,
                            this.posStruct);
                        }
                        break;
                    default:
                        break;
                }
            }
            this.NextForm.Visible = true;
            this.NextForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region Dispose And Close

        /// <summary>
        /// Disposes and closes this instance.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed, so a late Pressed event cannot
            // reach a form that is being torn down.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.listbox != null)
            {
                this.listbox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
}
