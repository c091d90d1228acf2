/*
 * Asks whether the position system uses a single or a dual antenna, stores the answer in
 * posStruct.typeOfPositionSystem and routes on to the next screen. AddControlsAndCreateObjects
 * adds single at index 0 and, unless the receiver is Veltebex, dual at index 1; NextButton_Pressed
 * maps those two indexes back. In the wizard the next screen depends on the receiver brand,
 * summary origins return to the summary, and the Enter origin saves at once. Back returns to the
 * name step, or to EnterPositionSystemForm when entered from there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// Wizard screen where the operator picks single or dual antenna. Veltebex receivers are offered
    /// single only.
    /// </summary>
    public class TypeOfPositionSystemForm : PositionSystemSetupForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listbox;
        private PositionSystemStruct posStruct;

        /// <summary>
        /// Fields are set before AddControlsAndCreateObjects, which reads windowComeFrom for the
        /// buttons and posStruct for the Veltebex check.
        /// </summary>
        public TypeOfPositionSystemForm(
            MainMenuForm mainMenuFormIncoming,
            WindowComeFrom windowComeFromIncoming,
            int iSummaryEnterSelectedIndexIncoming,
            PositionSystemStruct posStructIncoming)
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

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm,
                mainMenuForm);

            // Only the Enter origin gets a regular Back and a Save button; every other origin, the
            // summary ones included, gets wizard buttons.
            if (windowComeFrom == WindowComeFrom.Enter)
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            else
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

            BackButton.Pressed += BackButton_Pressed;

            if (windowComeFrom == WindowComeFrom.Enter)
                NextButton =
                    mainMenuForm.gmc.buttonMet.GetSaveButton(
                        mainMenuForm,
                        this,
                        ButtonSettingsMethods.SaveButtonTypes.Regular);
            else
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

            NextButton.Pressed += NextButton_Pressed;

            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_TypeOfPositionSystem, "",
                mainMenuForm);

            // Single is added first, so it is index 0 for every brand, which NextButton_Pressed
            // relies on.
            listbox.AddItem(mainMenuForm.allTextStrings.GPS_SingleGPS);

            // Veltebex gets only the single option, preselected. Every other brand gets dual added
            // and preselected.
            if (UsefulBoolMethods.IsVeltebex(posStruct))
            {
                listbox.SelectedIndex = 0;
                return;
            }

            listbox.AddItem(mainMenuForm.allTextStrings.GPS_DoubleGPS);
            // Dual at index 1 is preselected, so pressing Next without choosing gives Double_GPS.
            listbox.SelectedIndex = 1;
        }

        /// <summary>
        /// Index 0 gives Single_GPS and index 1 gives Double_GPS; for Veltebex only index 0 exists.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (listbox.SelectedIndex)
            {
                case 0:
                    posStruct.typeOfPositionSystem = TypeOfPositionSystem.Single_GPS;
                    break;
                case 1:
                    posStruct.typeOfPositionSystem = TypeOfPositionSystem.Double_GPS;
                    break;
            }

            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    switch (posStruct.GNSSBrand)
                    {
                        // Alrinor goes on to the base station step rather than the COM port step.
                        case GNSSBrand.Alrinor:
                            NextForm = new CPOSBaszenlaLorForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex,
                                posStruct);
                            break;
                        // This brand skips the serial port and format questions. It is given
                        // 115200 baud, 8 data bits, no parity and one stop bit on COM1, plus the
                        // HDT and GGA format, then goes straight to antenna type with 0 as the
                        // selected index.
                        case GNSSBrand.ZalriVia_GNSS:
                            posStruct.serialPortSettings.iBaudRate = 115200;
                            posStruct.serialPortSettings.iDataBits = 8;
                            posStruct.serialPortSettings.parity = System.IO.Ports.Parity.None;
                            posStruct.serialPortSettings.stopBits = System.IO.Ports.StopBits.One;
                            posStruct.serialPortSettings.sComPortName = "COM1";
                            posStruct.NmeaFormat = ZalriVia.Enums.NMEAFormat.HDT_and_GGA;
                            NextForm = new AntennaTypeForm(mainMenuForm, windowComeFrom, 0, posStruct);
                            break;
                        // All other brands go on to choosing the COM port.
                        default:
                            NextForm = new ComPortsUsedForm(
                                mainMenuForm,
                                windowComeFrom,
                                iSummaryEnterSelectedIndex,
                                posStruct);
                            break;
                    }

                    break;

                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;

                // Enter stores the changed position system right away and returns to
                // EnterPositionSystemForm.
                case WindowComeFrom.Enter:
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }

            // NextForm and the selected entry's text go to the confirmation form; this handler
            // neither disables nor closes this form itself.
            Form tellThingsAreChosen = new TellThingsHaveBeenChosenForm(this, NextForm,
                mainMenuForm, listbox.ItemName(listbox.SelectedIndex),
                mainMenuForm.allTextStrings.Navigation_Choose) {Visible = true};

            tellThingsAreChosen.Activate();
        }

        /// <summary>
        /// Any origin except Enter, summary ones included, opens the name step with the current
        /// posStruct; Enter returns to EnterPositionSystemForm. This form is then closed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (windowComeFrom != WindowComeFrom.Enter)
            {
                Form positionSystemNameForm = new PositionSystemNameForm(mainMenuForm, windowComeFrom,
                    iSummaryEnterSelectedIndex, posStruct) {Visible = true};

                positionSystemNameForm.Activate();
            }
            else
            {
                Form RTKPositionSystemForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex)
                {
                    Visible = true
                };

                RTKPositionSystemForm.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Detaches both handlers before disposing the buttons, skips any control that is null,
        /// then closes and disposes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;

            if (NextButton != null)
                NextButton.Pressed -= NextButton_Pressed;

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            if (NextButton != null)
                NextButton.Dispose();

            if (listbox != null)
                listbox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the components container when disposing managed resources, then lets the base
        /// form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Layout setup: DPI autoscaling at 96 DPI and a 638 by 455 client area, applied between
        /// SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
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
