/*
 * Shows the NMEA sentence formats the chosen GNSS receiver brand supports, lets the operator pick
 * one, stores it in posStruct.NmeaFormat and moves on to the next screen.
 * AddControlsAndCreateObjects fills the list per brand. For Septentrio and Veltebex it also uses
 * the single or dual antenna type chosen earlier. NextButton_Pressed turns the selected index back
 * into an NMEAFormat using the same per-brand order, so the two switches must be edited together.
 * windowComeFrom decides both the buttons and where Next and Back lead: wizard paths continue to
 * the baud rate step, summary paths return to the summary, and the Enter path saves the position
 * system at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
    public class TypeOfNMEAForm : PositionSystemSetupForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listbox;
        /// <summary>
        /// Settings being built across the setup screens; this screen reads GNSSBrand and
        /// typeOfPositionSystem and writes only NmeaFormat.
        /// </summary>
        private PositionSystemStruct posStruct;

        /// <summary>
        /// Fields are assigned before AddControlsAndCreateObjects because it reads windowComeFrom
        /// to pick the buttons and posStruct to fill the list.
        /// </summary>
        public TypeOfNMEAForm(
            MainMenuForm mainMenuFormIncoming,
            WindowComeFrom windowComeFromIncoming,
            int iSummaryEnterSelectedIndexIncoming,
            PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            posStruct = posStructIncoming;
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm,
                mainMenuForm);

            // Wizard origins get wizard Back and Next buttons; Summary, Enter and
            // DiggingWarningSummary get a Save button in the Next slot, so NextButton_Pressed also
            // acts as save.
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
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(
                        mainMenuForm,
                        this,
                        ButtonSettingsMethods.SaveButtonTypes.Regular);

                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }

            // windowComeFrom must be one of the five values handled above, since both buttons are
            // used here without a null check.
            BackButton.Pressed += BackButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;

            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_TypeOfNMAstring, "", mainMenuForm);

            // The order of AddItem calls defines what each index means in NextButton_Pressed.
            // Septentrio and Veltebex list by antenna type: single offers only GGA, dual offers
            // HRP with LLQ at index 0 and HRP with GGA at index 1.
            switch (posStruct.GNSSBrand)
            {
                case GNSSBrand.Septentrio:
                case GNSSBrand.Veltebex:
                case GNSSBrand.Veltebex_v1:
                    switch (posStruct.typeOfPositionSystem)
                    {
                        case TypeOfPositionSystem.Single_GPS:
                            listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GGA);
                            break;
                        case TypeOfPositionSystem.Double_GPS:
                            listbox.AddItem(
                                TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_HRP_and_LLQ);
                            listbox.AddItem(
                                TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_HRP_and_GGA);
                            break;
                    }

                    break;

                case GNSSBrand.SelvaTro:
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_NP_and_MP);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GGA);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA);
                    break;

                case GNSSBrand.Trimble:
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_PJK);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_PJK_and_HDT);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA);
                    break;

                // Brands not named above get the full seven-entry list; the third entry comes from
                // the translated strings, the rest from fixed texts.
                default:
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_LLQ);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_PJK);
                    listbox.AddItem(mainMenuForm.allTextStrings.GPS_GGA_DataGRID);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_ORP);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GGA);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_PJK_and_HDT);
                    listbox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA);
                    break;
            }

            // Preselects the first entry so that pressing Next without touching the list picks it.
            listbox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further input, so a second press cannot run this handler
            // again while the confirmation form is shown.
            Enabled = false;
            switch (posStruct.GNSSBrand)
            {
                case GNSSBrand.Septentrio:
                case GNSSBrand.Veltebex:
                case GNSSBrand.Veltebex_v1:
                    switch (posStruct.typeOfPositionSystem)
                    {
                        // Single antenna has only one entry, so the selected index is not read.
                        case TypeOfPositionSystem.Single_GPS:
                            posStruct.NmeaFormat = NMEAFormat.GGA;
                            break;
                        case TypeOfPositionSystem.Double_GPS:
                            // Index 1 gives HRP and GGA; index 0 and any other value fall back to
                            // HRP and LLQ, the first listed entry.
                            switch (listbox.SelectedIndex)
                            {
                                case 1:
                                    posStruct.NmeaFormat = NMEAFormat.HRP_and_GGA;
                                    break;
                                default:
                                    posStruct.NmeaFormat = NMEAFormat.HRP_and_LLQ;
                                    break;
                            }

                            break;
                    }

                    break;
                case GNSSBrand.SelvaTro:
                    // Indexes follow the SelvaTro list: 0 NP and MP, 1 GGA, 2 HDT and GGA. Unknown
                    // indexes take the first entry.
                    switch (listbox.SelectedIndex)
                    {
                        case 0:
                        default:
                            posStruct.NmeaFormat = NMEAFormat.NP_and_MP;
                            break;

                        case 1:
                            posStruct.NmeaFormat = NMEAFormat.GGA;
                            break;

                        case 2:
                            posStruct.NmeaFormat = NMEAFormat.HDT_and_GGA;
                            break;
                    }

                    break;
                case GNSSBrand.Trimble:
                    switch (listbox.SelectedIndex)
                    {
                        // Example: Trimble index 2, the third entry, gives HDT_and_GGA; any index
                        // outside 0 to 2 is treated as 0.
                        default:
                        case 0:
                            posStruct.NmeaFormat = NMEAFormat.PJK;
                            break;
                        case 1:
                            posStruct.NmeaFormat = NMEAFormat.PJK_and_HDT;
                            break;
                        case 2:
                            posStruct.NmeaFormat = NMEAFormat.HDT_and_GGA;
                            break;
                    }

                    break;
                default:
                    // Indexes follow the seven-entry default list in order, so index 2, the
                    // translated grid entry, maps to GGA_Local. An index outside 0 to 6 leaves
                    // NmeaFormat as it was.
                    switch (listbox.SelectedIndex)
                    {
                        case 0:
                            posStruct.NmeaFormat = NMEAFormat.LLQ;
                            break;
                        case 1:
                            posStruct.NmeaFormat = NMEAFormat.PJK;
                            break;
                        case 2:
                            posStruct.NmeaFormat = NMEAFormat.GGA_Local;
                            break;
                        case 3:
                            posStruct.NmeaFormat = NMEAFormat.ORP;
                            break;
                        case 4:
                            posStruct.NmeaFormat = NMEAFormat.GGA;
                            break;
                        case 5:
                            posStruct.NmeaFormat = NMEAFormat.PJK_and_HDT;
                            break;
                        case 6:
                            posStruct.NmeaFormat = NMEAFormat.HDT_and_GGA;
                            break;
                    }

                    break;
            }

            // Starts as a plain form and is replaced per origin: wizard origins continue to the
            // baud rate step, summary origins go back to the summary with the updated posStruct.
            ZalriViaForm form = new ZalriViaForm();
            switch (windowComeFrom)
            {
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    form = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;

                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    form = new BaudRateForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;

                // The Enter origin stores the changed position system right away, then returns to
                // EnterPositionSystemForm with the same selected index.
                case WindowComeFrom.Enter:
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                    form = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }

            // The confirmation form receives this form, the next form and the chosen entry's text;
            // this handler does not call DisposeAndClose itself.
            Form newForm = new TellThingsHaveBeenChosenForm(this, form,
                mainMenuForm, listbox.ItemName(listbox.SelectedIndex),
                mainMenuForm.allTextStrings.Navigation_Choose) {Visible = true};

            newForm.Activate();
        }

        /// <summary>
        /// Goes back one step without changing posStruct: Enter to EnterPositionSystemForm, summary
        /// origins to the summary, wizard origins to the automatic detection form with false as its
        /// fourth argument.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (windowComeFrom)
            {
                case WindowComeFrom.Enter:
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;

                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;

                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    NextForm = new AutomaticDetectionYesNoForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex,
                        false, posStruct);
                    break;
            }

            // Any exception while showing the previous form is ignored, so DisposeAndClose below
            // still runs.
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch
            {
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the buttons are disposed, and each member is null-checked
        /// so the method can run even if a control was never created; the form itself is closed
        /// last.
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
