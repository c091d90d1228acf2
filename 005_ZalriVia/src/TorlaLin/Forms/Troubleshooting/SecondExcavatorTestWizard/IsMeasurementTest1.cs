/*
 * Shows one confirmation step of a measuring-test wizard. It paints the machine mode, a step
 * number and the measured distance, then asks whether the measurement is accurate. The constructor
 * stores the distance and the wizard position, then builds the window, the buttons and the text,
 * in that order. Each button handler opens another form and then disposes this one. Yes advances
 * from FirstPart to SecondPart to ThirdPart and finally to the success form, No opens the
 * wrong-measurement form, and Back reopens the move step at the same position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;




namespace TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard
{
	/// <summary>
	/// Wizard page that draws all its text onto Graphics_ZalriViaForm. mainMenuForm must be set
	/// before any drawing or button setup, because every one of those steps reads it.
	/// </summary>
	public class IsMeasurementTest1 : ZalriViaForm
	{

       

        /// <summary>
        /// Lower bound of the accepted band: the measured distance minus fErrorAllowed, computed in
        /// the constructor.
        /// </summary>
        private float fDownWardValue;
        /// <summary>
        /// Upper bound, the measured distance plus fErrorAllowed. For a distance of 2.5 the band
        /// runs from 2.499 to 2.501.
        /// </summary>
        private float fUpWardValue;
        /// <summary>
        /// Half-width of the accepted band. Field initializers run before the constructor body, so
        /// this value is already set when the bounds are computed.
        /// </summary>
        float fErrorAllowed = 0.001f;



        private TorlaLin.Controls.PictureBoxButton YesButton;
        private TorlaLin.Controls.PictureBoxButton NoButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Distance handed in by the previous step. It is shown in the header with two decimals and
        /// passed unchanged to whichever form comes next.
        /// </summary>
        private float fMeasuredDistance;
        /// <summary>
        /// Position in the three-part sequence. It chooses the step number that is drawn and the
        /// form that Yes opens.
        /// </summary>
        private PointInSequenceTroubleShootWizard pointInSequenceEnum;






        private System.ComponentModel.IContainer components = null;

        
        /// <summary>
        /// InitializeComponent sets the designer size first. mainMenuForm is assigned before
        /// AddControlsAndCreateObjects dereferences it, and the tolerance bounds are derived from
        /// the incoming distance before anything is drawn.
        /// </summary>
        public IsMeasurementTest1(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, float fMeasuredDistanceIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            this.fMeasuredDistance = fMeasuredDistanceIncoming;
            this.fDownWardValue = this.fMeasuredDistance - fErrorAllowed;
            this.fUpWardValue = this.fMeasuredDistance + fErrorAllowed;
            this.pointInSequenceEnum = pointInSequenceEnumIncoming;

            

            AddControlsAndCreateObjects();            
        }

        public override void AddControlsAndCreateObjects()
        {
            // If memory runs out, the handler reports the memory in use, disposes the picture box,
            // forces a full collection and waits for finalizers. It then runs this whole method
            // again from the start, so a second failure lands in the same handler.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.ButtonSettings();
                this.LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();
                GC.Collect(); // force a memory gc cleanup
                GC.WaitForPendingFinalizers();
                string s = ex.ToString();
                AddControlsAndCreateObjects();
            }


           
        }

        private void LabelSettings()
        {
            // The machine mode is drawn at the form's screen location, offset by the
            // tracking-label margins, in a 10-point font scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The step number is placed from the right edge: x is the screen width minus the
            // scaled sum of the side margin and the label width, while y uses the top margin
            // unscaled. A part value outside the three cases draws no step number.
            switch (this.pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    Graphics_ZalriViaForm.DrawString("2/7", TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    Graphics_ZalriViaForm.DrawString("4/7", TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case PointInSequenceTroubleShootWizard.ThirdPart:
                    Graphics_ZalriViaForm.DrawString("6/7", TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }

            // The header is the prompt, then the distance with two decimals, then the length unit,
            // then the accuracy question, joined without added spaces.
            string sHeaderTextString = mainMenuForm.allTextStrings.Verify_MeasurementCorrect + ZalriVia.UsefulStringMethods.ReturnStringWithTwoDecimals(this.fMeasuredDistance.ToString()) +  mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit +  mainMenuForm.allTextStrings.Verify_AreYouHappyWithAccuracy;
            // The header box starts below the tracking label. Its top is that label's height plus
            // its top margin, a fixed 60, and the gap setting, and the whole rectangle is scaled
            // to the screen.
            Graphics_ZalriViaForm.DrawString(sHeaderTextString, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(
                new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 +
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        private void ButtonSettings()
        {
            // Each button comes preconfigured from the shared button helper. The Pressed handlers
            // attached here are detached again in DisposeAndClose.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new System.EventHandler(this.YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }

        /// <summary>
        /// Releases the picture box and the three buttons, detaches the Pressed handlers, repeats
        /// the dispose pass, and finally hands the form to CloseAndDispose. Every step checks for
        /// null first, so a button that was never created is simply skipped.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }
            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }


            
            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= this.YesButton_Pressed;
            }
            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= this.NoButton_Pressed;
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }
            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // Yes advances one part: FirstPart opens the move step for SecondPart, SecondPart
            // opens it for ThirdPart, and ThirdPart opens the success form with the current part.
            // The same measured distance travels on in every branch.
            switch (this.pointInSequenceEnum)
            {
                case PointInSequenceTroubleShootWizard.FirstPart:
                    MoveExcavatorTest1Form digForm2 = new MoveExcavatorTest1Form(mainMenuForm, PointInSequenceTroubleShootWizard.SecondPart, this.fMeasuredDistance);
                        digForm2.Visible = true;
                            digForm2.Activate();    // form paints.
                    break;
                case PointInSequenceTroubleShootWizard.SecondPart:
                    MoveExcavatorTest1Form digForm3 = new MoveExcavatorTest1Form(mainMenuForm, PointInSequenceTroubleShootWizard.ThirdPart, this.fMeasuredDistance);
                    digForm3.Visible = true;
                    digForm3.Activate();    // form paints.
                    break;
                case PointInSequenceTroubleShootWizard.ThirdPart:

                    Test1SuccesfulForm succesForm = new Test1SuccesfulForm(mainMenuForm, this.fMeasuredDistance, this.pointInSequenceEnum);
                    
                    succesForm.Visible = true;
                    succesForm.Activate();    // form paints.
                    break;
            }
            // This runs even when no case matched, so an unlisted part closes this page without
            // opening another.
            this.DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // No opens the wrong-measurement form with 0. Neither the distance nor the current
            // part is passed on.
            WrongMeasurementTest1Form wrongForm = new WrongMeasurementTest1Form(mainMenuForm, (int)0);
            wrongForm.Activate();   // Form paints.
            wrongForm.Visible = true;

            this.DisposeAndClose();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first stops further presses on this page while its replacement is
            // created.
            this.Enabled = false;
            
            // Back returns to the move step at the same part and keeps the measured distance.
            MoveExcavatorTest1Form moveExForm = new MoveExcavatorTest1Form(mainMenuForm, this.pointInSequenceEnum, this.fMeasuredDistance);
            moveExForm.Activate();   // Form paints.
            moveExForm.Visible = true;          
            this.DisposeAndClose();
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

        #region Designer generated code

        /// <summary>
        /// Designer settings only: DPI-based scaling at 96, scrolling enabled, and a 638 by 455
        /// client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IsMeasurementTest1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "IsMeasurementTest1";
            this.Text = "IsMeasurementTest1";
            this.ResumeLayout(false);
           

        }
        #endregion


    }
}
