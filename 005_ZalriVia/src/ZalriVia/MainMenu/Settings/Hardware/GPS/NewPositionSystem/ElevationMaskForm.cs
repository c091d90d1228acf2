/*
 * Screen for entering the GPS elevation mask angle in degrees during position-system setup. It
 * prefills a no-comma angle calculator, either from the rover or from the stored settings. Its
 * next or save button validates the value and writes it into the shared positionSystemStruct. It
 * then persists that struct and, for a ZalriVia_GNSS receiver, also sends the value to the rover.
 * Both buttons lead to EnterPositionSystemForm with the row index passed in, and every exit ends
 * in DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class ElevationMaskForm : GraphicClasses.VariousForms.PositionSystemSetupForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        Calculator calculator;
   



        /// <summary>
        /// The fields must be set before AddControlsAndCreateObjects, which reads mainMenuForm and
        /// windowComeFrom.
        /// </summary>
        internal ElevationMaskForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Wizard origins get wizard back and next buttons, while Summary, Enter and
            // DiggingWarningSummary get save and regular back buttons. Any other windowComeFrom
            // value leaves both buttons null before they are subscribed below.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:


                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);


                    break;

                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:

                    this.NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

                    break;

            }

            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            calculator = mainMenuForm.gmc.calculatorMet.GetAngleCalculatorNoComma(this);
            // A ZalriVia_GNSS receiver is asked for its live mask; other brands show the stored
            // value.
            if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
            {
                this.calculator.Text = mainMenuForm.GnssController.rover.GetGnssElevationMask().ToString();
            }
            else
            {
                this.calculator.Text = mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask.ToString();
            }

            // Draws the GPS_ElevationMask prompt on the form's graphics surface.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.GPS_ElevationMask, Graphics_ZalriViaForm);
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
           

            if (calculator.EnteredNumberIsZero)//if user enters 0000
            {
                calculator.Text = ("0"); //not 0000
            }


            // Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
            // above 32767, and neither is caught here.
            int iTemp = Convert.ToInt16(calculator.Text);
            

            // Only the upper bound is checked. An entry of 91 shows the error form and returns,
            // leaving this form open with nothing saved, while 90 is accepted.
            if (iTemp > 90)
            {
                (new GeneralErrorForm(this, ErrorState.BiggerThan90Deegres) { Visible = true }).Activate();
                return;
            }
            else
            {

                // The mask is stored in the position system first, then pushed to the receiver
                // only for ZalriVia_GNSS; the cast to short cannot lose data since the value is at
                // most 90.
                mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask = iTemp;
                // Persists the whole struct with the new mask, and the false argument is passed
                // unchanged to CreateNewPositionSystemOrStoreExisting.
                mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
               
                // Both branches open the same EnterPositionSystemForm and differ only in the rover
                // call.
                if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
                {
                    mainMenuForm.GnssController.rover.SetGnssElevationMask((short)iTemp);                    
                    this.NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);                
                }
                else
                {
                    this.NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    

                    
                }
            }


            // Any exception while showing the next form is swallowed, and this form is disposed
            // regardless.
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch { }

            this.DisposeAndClose();
        }


        /// <summary>
        /// Leaves without saving, so the calculator value is discarded.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch { }

            DisposeAndClose();

        }

        /// <summary>
        /// Handlers are detached before the controls are disposed, and the form itself is closed
        /// last. Removing a handler through a new EventHandler works because delegate equality
        /// compares target and method.
        /// </summary>
        internal override void DisposeAndClose()
        {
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

            if (calculator != null)
            {
                calculator.Dispose();
            }

            ZalriVia.UsefulCollectionClasses.UseFulDisposeMethods.CloseAndDispose(this);
        }



        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// components is never assigned here, so this only forwards to the base Dispose.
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
