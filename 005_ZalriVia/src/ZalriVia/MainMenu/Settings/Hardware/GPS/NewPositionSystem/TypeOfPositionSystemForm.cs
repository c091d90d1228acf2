/*
 * First position-system step after the name: the user chooses a single or a double GPS setup, and
 * the choice is stored in the PositionSystemStruct passed between forms.
 * AddControlsAndCreateObjects uses regular buttons for the Enter origin and wizard buttons for
 * every other origin. It offers only the single option when UsefulBoolMethods.IsVeltebex accepts
 * the struct. Next stores the type, then routes by origin and, in the wizard, by GPS brand. For
 * ZalriVia_GNSS it presets the serial settings and goes to AntennaTypeForm. Back returns to
 * EnterPositionSystemForm or PositionSystemNameForm and closes this form.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class TypeOfPositionSystemForm : PositionSystemSetupForm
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

        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        private OneColumnListBox listbox;
        private PositionSystemStruct posStruct;

        #endregion

        #region Constructor

        /// <summary>
        /// Fields must be set before AddControlsAndCreateObjects, which reads posStruct and
        /// windowComeFrom.
        /// </summary>
        internal TypeOfPositionSystemForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            posStruct = posStructIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            windowComeFrom = windowComeFromIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion

        #region Methods

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Any origin other than Enter, including Summary, gets the wizard back button here and
            // the wizard next button below.
            if (windowComeFrom == WindowComeFrom.Enter)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }

            BackButton.Pressed += BackButton_Pressed;


            if (windowComeFrom == WindowComeFrom.Enter)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            }

            NextButton.Pressed += NextButton_Pressed;


            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_TypeOfPositionSystem, "", mainMenuForm);

            // The single-antenna item is always index 0; for IsVeltebex systems it is the only item,
            // otherwise index 1 is the dual-antenna item and is preselected.
            listbox.AddItem(mainMenuForm.allTextStrings.GPS_SingleGPS);
            if (UsefulBoolMethods.IsVeltebex(posStruct))
            {
                listbox.SelectedIndex = 0;
            }
            else
            {
                listbox.AddItem(mainMenuForm.allTextStrings.GPS_DoubleGPS);
                listbox.SelectedIndex = 1;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Row 0 maps to Single_GPS and row 1 to Double_GPS; an IsVeltebex struct has only row 0,
        /// so it can only become Single_GPS.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (listbox.SelectedIndex)
            {
                case 0:     //Single GPS
                    posStruct.typeOfPositionSystem = TypeOfPositionSystem.Single_GPS;
                    break;
                case 1:     //Double GPS
                    posStruct.typeOfPositionSystem = TypeOfPositionSystem.Double_GPS;
                    break;
            }
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    // Within the wizard the next step depends on the receiver brand; ZalriVia_GNSS
                    // skips the serial port steps by fixing 115200 baud, 8 data bits, no parity,
                    // one stop bit on COM1, with HDT and GGA messages.
                    switch (posStruct.gpsBrand)
                    {
                        case GPSBrand.Alrinor:
                            // An Alrinor receiver goes on to CPOSBaszenlaLorForm instead of the
                            // serial port steps.
                            NextForm = new CPOSBaszenlaLorForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        case GPSBrand.ZalriVia_GNSS:
                            posStruct.serialPortSettings.iBaudRate = 115200;
                            posStruct.serialPortSettings.iDataBits = 8;
                            posStruct.serialPortSettings.parity = Parity.None;
                            posStruct.serialPortSettings.stopBits = StopBits.One;
                            posStruct.serialPortSettings.sComPortName = "COM1";
                            posStruct.nmea_Type = NMEA_Type.HDT_and_GGA;
                            NextForm = new AntennaTypeForm(mainMenuForm, windowComeFrom, 0, posStruct);
                            break;
                        default:
                            // Any other brand continues to ComPortsUsedForm with the struct as it
                            // stands.
                            NextForm = new ComPortsUsedForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                    }
                    break;
                // From a summary origin the type change goes straight back to SummaryForm, with no
                // brand-specific step.
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;
                case WindowComeFrom.Enter:
                    // Enter saves the struct through CreateNewPositionSystemOrStoreExisting before
                    // returning to the position system list.
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }

            // This form stays open and is passed to TellThingsHaveBeenChosenForm along with
            // NextForm and the chosen item text.
            new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        /// <summary>
        /// Back ignores the list selection. Enter goes to EnterPositionSystemForm; every other
        /// origin goes to PositionSystemNameForm, which receives the struct.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (windowComeFrom)
            {
                case WindowComeFrom.Enter:
                    new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex) { Visible = true }.Activate();
                    break;
                default:
                    new PositionSystemNameForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct) { Visible = true }.Activate();
                    break;
            }
            DisposeAndClose();
        }

        #endregion

        /// <summary>
        /// Handlers are unhooked before the buttons are disposed, then the list is disposed and the
        /// form is closed; null checks cover controls never created.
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
