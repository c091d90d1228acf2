/*
 * Asks, through an on-screen keyboard, for a name for the position system being set up and checks
 * it before moving to the type step. The back button's style depends on windowComeFrom, while the
 * next button is always the keyboard-style one. NextButton_Pressed ignores empty text and shows an
 * error form for a name that UsefulBoolMethods reports as existing. Otherwise it stores the name
 * in posStruct and opens TypeOfPositionSystemForm. Back returns to PositionSystemBrandForm, which
 * makes this the step between brand and type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class PositionSystemNameForm : PositionSystemSetupForm
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private PictureBoxButton BackButton, NextButton;
        private KeyBoard keyBoard;
        private PositionSystemStruct posStruct;

        #region General Minor Methods
        /// Clean up any resources being used.
      
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PositionSystemNameForm";
            this.Text = "PositionSystemNameForm";
            this.ResumeLayout(false);
        }
        #endregion //General Minor Methods

        internal PositionSystemNameForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            posStruct = posStructIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Only the back button varies here. Wizard entries get the wizard style, while
            // Summary, Enter and DiggingWarningSummary get the regular one.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        break;
                    }
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        break;
                    }
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // The keyboard-style next button is created whichever window the form came from.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // For the ZalriVia GNSS brand the keyboard is given the fixed text "ZalriVia GNSS".
            // Every other brand gets the localized prompt.
            if (posStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                keyBoard = new KeyBoard(this, "ZalriVia GNSS", mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

            }
            else
            {
                keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.GPS_EnterPosSysName, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
            }


        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            // A null or empty entry does nothing: the form stays enabled and no other form is
            // opened.
            if (keyBoard.Text != null && keyBoard.Text != "")
            {
                Enabled = false;

                // The check uses the keyboard text exactly as typed. For example, if a system
                // called "Base 1" exists, typing "Base 1" leads to the error form rather than the
                // next step.
                bool bDoesItAlreadyExist = UsefulBoolMethods.DoesPositionSystemAlreadyExist(mainMenuForm, keyBoard.Text);
                if (bDoesItAlreadyExist)
                {
                    // On a duplicate, this form is hidden and left disabled but not closed. It is
                    // passed to the error form together with the ProjectNameAlreadyExists state.
                    Visible = false;
                    new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
                }
                else
                {
                    // The name is written into posStruct only after the duplicate check passes.
                    posStruct.Name = keyBoard.Text;
                    // The next form gets the same windowComeFrom and index, so later steps keep
                    // the same entry route. It is opened before this form is disposed.
                    new TypeOfPositionSystemForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct) { Visible = true }.Activate();
                    DisposeAndClose();
                }

            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back ignores the keyboard text, so any name typed here is not written to posStruct.
            new PositionSystemBrandForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #region Dispose And Close
        /// <summary>
        /// unregister for the events, clean up and close
        /// </summary>
        public override void DisposeAndClose()
        {

            // Each handler is detached before its button is disposed. The keyboard is the last
            // control disposed before the form itself.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }


            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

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
        #endregion //Dispose And Close

    }
}
