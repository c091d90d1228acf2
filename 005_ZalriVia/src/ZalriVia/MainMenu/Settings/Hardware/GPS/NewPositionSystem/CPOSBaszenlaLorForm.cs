/*
 * One position-system setup step that asks which correction source to use, with two rows: the
 * first stores Base in posStruct and the second stores CPOS. windowComeFrom decides the buttons
 * and where Next and Back lead. The wizard moves forward, summary entries return to SummaryForm,
 * and Enter saves at once. posStruct travels to whichever form comes next. Next goes through
 * TellThingsHaveBeenChosenForm with the chosen row's text, while Back opens its target directly
 * and closes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System . Drawing ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class CPOSBaszenlaLorForm : GraphicClasses.VariousForms.PositionSystemSetupForm
    {
        #region Private Fields

        private GraphicClasses.PictureBoxButton BackButton;
        private GraphicClasses.PictureBoxButton NextButton;
        private GraphicClasses.OneColumnListBox listbox;

        /// <summary>
        /// The setup being built; it is changed only by Next and is passed on to the next or
        /// previous step.
        /// </summary>
        private PositionSystemStruct posStruct;

        private System . ComponentModel . IContainer components;

        #endregion Private Fields

        #region Private Methods

        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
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

        #endregion Private Methods

        #region Internal Methods

        internal CPOSBaszenlaLorForm(
            MainMenuForm mainMenuFormIncoming,
            GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,
            int iSummaryEnterSelectedIndexIncoming,
            PositionSystemStruct posStructIncoming) {
            // Fields are set before AddControlsAndCreateObjects because it switches on
            // windowComeFrom.
            InitializeComponent();
            posStruct = posStructIncoming;
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;

            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects() {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            // All five WindowComeFrom values are covered, so both buttons exist before the
            // handlers are attached below. The wizard origins get wizard Back and Next buttons;
            // the others get Save and a regular Back.
            switch ( windowComeFrom ) {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
            NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

            // The row order matters: Next maps row 0 (GPS_BaszenlaLor) to Base and row 1 (Ntrip)
            // to CPOS.
            listbox = new GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_TypeOfCorrection, "", mainMenuForm);
            listbox.AddItem(mainMenuForm.allTextStrings.GPS_BaszenlaLor);
            listbox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_Ntrip);
            // Preselects row 0, so Next without a choice stores Base.
            listbox.SelectedIndex = 0;
        }

        #region Event Handlers

        private void NextButton_Pressed(object sender, System.EventArgs e) {
            // Any other index leaves cposOrBase as it came in.
            switch ( listbox.SelectedIndex ) {
                case 0:
                    posStruct.cposOrBase = CPOS_OR_BASE.Base;
                    break;
                case 1:
                    posStruct.cposOrBase = CPOS_OR_BASE.CPOS;
                    break;
                default:
                    break;
            }
            // Only Enter stores posStruct here; the summary origins carry it back to SummaryForm
            // unsaved, and the wizard carries it forward.
            switch ( windowComeFrom ) {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    // Alrinor receivers get the GLONASS step next; other brands go straight to COM
                    // port setup.
                    switch ( posStruct.gpsBrand ) {
                        case GPSBrand.Alrinor:
                            NextForm = new GPSGlonassForm(mainMenuForm,
                             windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        default:
                            NextForm = new ComPortsUsedForm(mainMenuForm,
                            windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                    }
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm,
                       windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;
                case WindowComeFrom.Enter:
                    mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }
            // Unlike Back, this handler does not call DisposeAndClose; it hands this form,
            // NextForm and the chosen row's text to TellThingsHaveBeenChosenForm.
            new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm,
                listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose)
            { Visible = true }.Activate();
        }

        /// <summary>
        /// Back never changes posStruct. The wizard origins return to TypeOfPositionSystemForm,
        /// Enter returns to EnterPositionSystemForm without saving, and the summary origins return
        /// to SummaryForm.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e) {
            switch ( windowComeFrom ) {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    NextForm = new TypeOfPositionSystemForm(mainMenuForm,
                         windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;
                case WindowComeFrom.Enter:
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.DiggingWarningSummary:
                    NextForm = new SummaryForm(mainMenuForm,
                      windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                    break;
            }
            // An exception while showing NextForm is dropped, so DisposeAndClose below still runs.
            try {
                NextForm.Visible = true; NextForm.Activate();
            } catch {
            }
            DisposeAndClose();
        }

        #endregion Event Handlers

        /// <summary>
        /// Unhooks both handlers before disposing the picture box, the buttons and the list box,
        /// then closes through the shared helper.
        /// </summary>
        internal override void DisposeAndClose() {
            if ( BackButton != null ) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if ( NextButton != null ) { NextButton.Pressed -= new System.EventHandler(NextButton_Pressed); }

            if ( PictureBox_ZalriViaForm != null ) { PictureBox_ZalriViaForm.Dispose(); }
            if ( BackButton != null ) { BackButton.Dispose(); }
            if ( NextButton != null ) { NextButton.Dispose(); }

            if ( listbox != null ) { listbox.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Internal Methods
    }
}
