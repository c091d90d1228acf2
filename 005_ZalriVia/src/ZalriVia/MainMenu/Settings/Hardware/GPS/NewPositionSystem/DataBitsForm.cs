/*
 * A step in the position-system setup that lets the user pick the serial data-bit count and writes
 * it into the PositionSystemStruct handed from form to form. The constructor records the main
 * menu, the origin (windowComeFrom), the summary/enter index and the struct, then
 * AddControlsAndCreateObjects builds origin-specific buttons and fills the list from
 * Possible_SerialPortSettingsClass. Next stores the chosen value and passes the following form to
 * TellThingsHaveBeenChosenForm. Back opens the previous form and closes this one. In Belrobex
 * excavator mode both buttons lead to the Belrobex systems form before windowComeFrom is looked
 * at.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// posStruct is passed on to the next or previous form's constructor, so the data-bit choice
    /// made here travels with it.
    /// </summary>
    class DataBitsForm : PositionSystemSetupForm
    {
        #region Private variables

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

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

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listbox;
        /// <summary>
        /// Filled by iPossibleDataBits; list row i shows element i, which is how NextButton_Pressed
        /// maps the selected row back to a number.
        /// </summary>
        private Int32[] DataBitsArray;
        private PositionSystemStruct posStruct;

        #endregion

        #region Constructor

        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects runs, because it reads
        /// mainMenuForm and windowComeFrom to draw the form and pick the buttons.
        /// </summary>
        internal DataBitsForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            posStruct = posStructIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Wizard origins get wizard back and next buttons; Summary, Enter and
            // DiggingWarningSummary get a save button and a regular back button.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }
            BackButton.Pressed += BackButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;
            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_DataBits, "", mainMenuForm);

            // Items are added in array order so that SelectedIndex indexes DataBitsArray directly;
            // row 0 is preselected so Next has a selection without any user input.
            Possible_SerialPortSettingsClass.iPossibleDataBits(out DataBitsArray);
            for (int i = 0; i < DataBitsArray.Length; i++)
            {
                listbox.AddItem(DataBitsArray[i].ToString());
            }
            listbox.SelectedIndex = 0;
        }

        #endregion

        #region Event Handlers

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // For example, if the array held 5, 6, 7 and 8 and the fourth row were chosen,
            // SelectedIndex 3 would set iDataBits to 8.
            posStruct.serialPortSettings.iDataBits = DataBitsArray[listbox.SelectedIndex];
            ZalriViaForm NextForm = new ZalriViaForm();
            if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Belrobex_Excavator)
            {
                NextForm = new ZalriVia.MainMenu.Belrobex.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                // An origin not listed keeps the plain ZalriViaForm made above as the next form.
                switch (windowComeFrom)
                {
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        NextForm = new ParityForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.Enter:
                        // Only the Enter branch saves the struct here, through
                        // CreateNewPositionSystemOrStoreExisting, before going back to the serial
                        // port settings form.
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                        NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                        break;
                }
            }
            // This form is not closed here, unlike in Back; it is passed to
            // TellThingsHaveBeenChosenForm along with NextForm, the chosen item text and the
            // Navigation_Choose caption.
            new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        /// <summary>
        /// Back writes nothing to posStruct, so a selection made on this form is dropped; in the
        /// wizard it returns to StopBitsForm.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Belrobex_Excavator)
            {
                NextForm = new ZalriVia.MainMenu.Belrobex.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                switch (windowComeFrom)
                {
                    case WindowComeFrom.Enter:
                        NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                        break;
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        NextForm = new StopBitsForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                }
            }
            // The target form is shown and activated before DisposeAndClose tears this one down.
            NextForm.Visible = true;
            NextForm.Activate();
            DisposeAndClose();
        }

        #endregion

        /// <summary>
        /// Handlers are unhooked before the buttons are disposed, then the drawing picture box and
        /// the list are disposed and CloseAndDispose closes the form. The null checks let this run
        /// even if the controls were never created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
            if (NextButton != null) NextButton.Pressed -= NextButton_Pressed;
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (listbox != null) listbox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
