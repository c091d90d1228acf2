/*
 * A step in the position-system setup that lets the user pick the serial parity and writes it into
 * the PositionSystemStruct passed between forms. The constructor records the main menu, the origin
 * (windowComeFrom), the summary/enter index and the struct, then AddControlsAndCreateObjects picks
 * buttons by origin and lists the parity values from Possible_SerialPortSettingsClass. Next stores
 * the choice and hands the following form to TellThingsHaveBeenChosenForm; in the wizard that form
 * is SummaryForm. Back returns to DataBitsForm in the wizard and closes this form. In Belrobex
 * mode both buttons go to the Belrobex systems form.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.GPS_Classes;
using TorlaLin.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class ParityForm : PositionSystemSetupForm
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

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;
        private OneColumnListBox listbox;
        /// <summary>
        /// Filled by PossibleParity; list row i shows element i, so the selected row indexes
        /// straight back into this array.
        /// </summary>
        private Parity[] ParityArray;
        private PositionSystemStruct posStruct;

        #endregion

        #region Constructor

        /// <summary>
        /// The fields are set before AddControlsAndCreateObjects, which depends on mainMenuForm and
        /// windowComeFrom.
        /// </summary>
        internal ParityForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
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

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Wizard origins get wizard back and next buttons; Summary and Enter get a save button
            // and a regular back button.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }
            BackButton.Pressed += BackButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;



            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Parity, "", mainMenuForm);

            Possible_SerialPortSettingsClass.PossibleParity(out ParityArray);
            for (int i = 0; i < ParityArray.Length; i++)
            {
                // Each row shows the enum name, so for example Parity.None is listed as "None".
                listbox.AddItem((ParityArray[i]).ToString());
            }
            // Row 0 is preselected so that Next has a valid index straight away.
            listbox.SelectedIndex = 0;
        }

        #endregion

        #region Event Handlers

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The selected row is mapped back to a Parity value through ParityArray before any
            // navigation happens.
            posStruct.serialPortSettings.parity = ParityArray[listbox.SelectedIndex];
            ZalriViaForm NextForm = new ZalriViaForm();
            // Belrobex excavator mode always returns to the Belrobex systems form, whatever
            // windowComeFrom is.
            if (mainMenuForm.gpsOrRegularModeEnum == GNSSMode.Belrobex)
            {
                NextForm = new TorlaLin.Forms.MinoNix.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                // RegularWizard, Summary and DiggingWarningWizard all continue to SummaryForm with
                // the updated struct.
                switch (windowComeFrom)
                {
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningWizard:
                        NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.Enter:
                        // Only the Enter branch saves the struct here, before returning to the
                        // serial port settings form.
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                        NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                        break;
                }
            }

            // This form stays open and is passed to TellThingsHaveBeenChosenForm along with
            // NextForm, the chosen parity text and the Navigation_Choose caption.
            new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        /// <summary>
        /// Back does not write the selection into posStruct, so it is dropped.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {

            if (mainMenuForm.gpsOrRegularModeEnum == GNSSMode.Belrobex)
            {
                NextForm = new TorlaLin.Forms.MinoNix.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                // Summary returns to SummaryForm; the wizard returns to DataBitsForm, whose Next
                // leads to this form.
                switch (windowComeFrom)
                {
                    case WindowComeFrom.Enter:
                        NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                        break;
                    case WindowComeFrom.Summary:
                        NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        NextForm = new DataBitsForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                }
            }
            // The target form is shown before DisposeAndClose disposes this one.
            NextForm.Visible = true;
            NextForm.Activate();
            DisposeAndClose();
        }

        #endregion

        /// <summary>
        /// Handlers are unhooked first, then the picture box, buttons and list are disposed, and
        /// CloseAndDispose closes the form. The null checks cover controls that were never created.
        /// </summary>
        public override void DisposeAndClose()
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
